/*
 * Applies a configured sorting layer and order to a renderer, in the editor as well as in play.
 */
using UnityEngine;
[ExecuteInEditMode]
public class SetSortingLayer : MonoBehaviour
{
	public Renderer MyRenderer;  
	public string MySortingLayer; 
	public int MySortingOrderInLayer; 
	
	void Start () 
	{
		if (MyRenderer == null)
		{
			MyRenderer = GetComponent<Renderer>();
		}
	}

	void Update ()
	{
        if (MyRenderer == null)
        {
            MyRenderer = GetComponent<Renderer>();
        }

        // Applied every frame, so inspector edits show right away.
        MyRenderer.sortingLayerName = MySortingLayer;
        MyRenderer.sortingOrder = MySortingOrderInLayer;
	}
}
