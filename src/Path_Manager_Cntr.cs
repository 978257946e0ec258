/*
 * Holds two hard-coded 2D point paths that other components can read as public fields but that the
 * Inspector hides. Both arrays are built in Start, so they stay null until Start has run on this
 * object, and any reader must wait until then. The per-frame Update does nothing.
 */
using UnityEngine;

// Token: 0x02000091 RID: 145
public class Path_Manager_Cntr : MonoBehaviour
{
	// Token: 0x0600014E RID: 334 RVA: 0x00013200 File Offset: 0x00011000
	private void Start()
	{
		// Forty-six points, each with z fixed at 0, so the path lies in the XY plane. It begins at
		// (196.688, 15.18298) and works toward negative x, with loops that double back along the
		// way. It ends at (-40.5967, 2.955095), which keeps the y of the point before it and moves
		// x a further 21 units, from -19.5967 to -40.5967. A fresh array replaces the field each
		// time Start runs.
		this.Path_Stage_1_Fly_1 = new Vector3[]
		{
			new Vector3(196.688f, 15.18298f, 0f),
			new Vector3(184.7039f, 3.925191f, 0f),
			new Vector3(172.3034f, 1.328703f, 0f),
			new Vector3(163.7081f, 3.208918f, 0f),
			new Vector3(158.0675f, 7.014114f, 0f),
			new Vector3(150.4568f, 7.327485f, 0f),
			new Vector3(141.3243f, 6.387378f, 0f),
			new Vector3(135.3703f, 3.925191f, 0f),
			new Vector3(130.1773f, 2.268811f, 0f),
			new Vector3(128.5209f, -4.849146f, 0f),
			new Vector3(137.922f, -6.236925f, 0f),
			new Vector3(146.562f, -5.834022f, 0f),
			new Vector3(151.6655f, -1.760221f, 0f),
			new Vector3(151.173f, 3.119385f, 0f),
			new Vector3(129.1476f, 7.506554f, 0f),
			new Vector3(107.3908f, 6.566442f, 0f),
			new Vector3(92.66222f, 4.507156f, 0f),
			new Vector3(83.70403f, 4.462387f, 0f),
			new Vector3(78.4485f, 16.00522f, 0f),
			new Vector3(67.09322f, 15.41203f, 0f),
			new Vector3(60.87228f, 7.572302f, 0f),
			new Vector3(63.30769f, -0.7769728f, 0f),
			new Vector3(68.7033f, -7.129057f, 0f),
			new Vector3(81.3297f, -3.65468f, 0f),
			new Vector3(78.78747f, 4.649933f, 0f),
			new Vector3(72.17768f, 8.802238f, 0f),
			new Vector3(55.23677f, 0.2095287f, 0f),
			new Vector3(38.00145f, 0.5228887f, 0f),
			new Vector3(31.19686f, 2.671705f, 0f),
			new Vector3(23.36696f, 4.819394f, 0f),
			new Vector3(13.11331f, 6.259991f, 0f),
			new Vector3(7.689886f, 5.243101f, 0f),
			new Vector3(1.588535f, 1.599239f, 0f),
			new Vector3(0.3174229f, -2.722551f, 0f),
			new Vector3(0.7411289f, -4.925814f, 0f),
			new Vector3(2.77491f, -5.603742f, 0f),
			new Vector3(6.164547f, -6.027447f, 0f),
			new Vector3(8.537294f, -4.163146f, 0f),
			new Vector3(8.283072f, -1.112469f, 0f),
			new Vector3(5.825584f, -0.4345453f, 0f),
			new Vector3(4.130766f, -1.281954f, 0f),
			new Vector3(-3.58066f, -3.485219f, 0f),
			new Vector3(-6.377113f, -2.807292f, 0f),
			new Vector3(-11.97001f, 0.8365703f, 0f),
			new Vector3(-19.5967f, 2.955095f, 0f),
			new Vector3(-40.5967f, 2.955095f, 0f)
		};
		// Fourteen points, again with z fixed at 0. The path starts at (-1.649302, 5.872962),
		// passes through negative y near (0.2126464, -7.245305), and finishes at (-16.16403,
		// 7.734908). Its last three points share y 7.734908 or come close to it.
		this.Path_Stage_1_Ground_1 = new Vector3[]
		{
			new Vector3(-1.649302f, 5.872962f, 0f),
			new Vector3(-7.996849f, 4.688084f, 0f),
			new Vector3(-8.504654f, -1.236293f, 0f),
			new Vector3(-6.346488f, -5.637259f, 0f),
			new Vector3(0.2126464f, -7.245305f, 0f),
			new Vector3(9.564702f, -4.283116f, 0f),
			new Vector3(12.3153f, 1.514311f, 0f),
			new Vector3(12.48457f, 5.492109f, 0f),
			new Vector3(9.945553f, 7.269421f, 0f),
			new Vector3(6.306293f, 7.86186f, 0f),
			new Vector3(3.005568f, 7.86186f, 0f),
			new Vector3(-5.034661f, 7.819543f, 0f),
			new Vector3(-9.012458f, 7.734908f, 0f),
			new Vector3(-16.16403f, 7.734908f, 0f)
		};
	}

	// Token: 0x0600014F RID: 335 RVA: 0x00002915 File Offset: 0x00000B15
	private void Update()
	{
	}

	// Token: 0x04000392 RID: 914
	[HideInInspector]
	public Vector3[] Path_Stage_1_Fly_1;

	// Token: 0x04000393 RID: 915
	[HideInInspector]
	public Vector3[] Path_Stage_1_Ground_1;
}
