/*
 * Tints a UI element's mesh with a vertical color gradient: it finds the lowest and highest vertex
 * y, then blends each vertex from bottomColor at the bottom to topColor at the top.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("UI/Effects/Gradient")]
public class Gradient : BaseMeshEffect
{
	public Color32 topColor = Color.white;
	public Color32 bottomColor = Color.black;
	
	public override void ModifyMesh (VertexHelper helper)
	{
		if (!IsActive() || helper.currentVertCount == 0)
		{
			return;
		}
		
		List<UIVertex> vertexList = new List<UIVertex>();
		helper.GetUIVertexStream(vertexList);
		
		float bottomY = vertexList[0].position.y;
		float topY = vertexList[0].position.y;
		
		for (int i = 1; i < vertexList.Count; i++)
		{
			float y = vertexList[i].position.y;
			if (y > topY)
				topY = y;
			else if (y < bottomY)
				bottomY = y;
		}
		
		float uiElementHeight = topY - bottomY;
		
		var v = new UIVertex();
		
		for (int i = 0; i < helper.currentVertCount; i++)
		{
			helper.PopulateUIVertex(ref v, i);
			// The blend factor is the vertex's height fraction; with bottom 0 and top 100, a
			// vertex at y = 25 gets a quarter of the way from bottomColor to topColor.
			v.color = Color32.Lerp(bottomColor, topColor, (v.position.y - bottomY) / uiElementHeight);
			helper.SetUIVertex(v, i);
		}

		
	}
}
