/*
 * Holds fixed formation tables for the squad screen. For each of 12 formations there are 11 screen
 * positions and 11 matching position labels, plus a static table of initial shirt numbers with 32
 * rows of 18 entries each. The position and label arrays are parallel and indexed as [formation,
 * slot]. The starting-list view reads both with the same pair of indices, so a slot's label and
 * its placement must be edited or reordered together. The two formation tables are instance
 * fields, so each new SquadData builds its own arrays, while the shirt-number table is static and
 * shared by every instance.
 */
using UnityEngine;

/// <summary>
/// Plain data holder with no methods and no Unity base class, so it is created with new rather than
/// attached to a GameObject; the starting-list component does this in a field initializer.
/// </summary>
public class SquadData {
	/// <summary>
	/// Rows are formations and columns are slots, 12 by 11. The starting list assigns each entry
	/// straight to an item's world position, so these are world coordinates for its camera. Every
	/// row starts with the goalkeeper at (-0.165, -0.46, 3), and every z is 3. Larger y is further
	/// forward, and x runs from about -0.38 on the left to about 0.07 on the right, centred near
	/// the keeper's -0.165. For example, row 0 puts four at y -0.32, four at -0.16 and two at 0, a
	/// 4-4-2 that matches its labels. A new row needs a matching MySquadName row and a
	/// formation-name texture.
	/// </summary>
	public Vector3[,] MySquadPos = new Vector3[,]{
		{
			new Vector3(-0.165f, -0.46f,   3.0f),
			new Vector3(-0.37f,  -0.32f,   3.0f),
			new Vector3(-0.23f,  -0.32f,   3.0f),
			new Vector3(-0.11f,  -0.32f,   3.0f),
			new Vector3(0.05f,   -0.32f,   3.0f),
			new Vector3(-0.37f,  -0.16f,   3.0f),
			new Vector3(-0.25f,  -0.16f,   3.0f),
			new Vector3(-0.09f,  -0.16f,   3.0f),
			new Vector3(0.04f,   -0.16f,   3.0f),  
			new Vector3(-0.23f,  0f,       3.0f),
			new Vector3(-0.11f,  0f,       3.0f),
		},
		{
			new Vector3(-0.165f, -0.46f,   3.0f), 
			new Vector3(-0.37f,  -0.27f,   3.0f),
			new Vector3(-0.27f,  -0.37f,   3.0f),
			new Vector3(-0.05f,  -0.37f,   3.0f),
			new Vector3(0.07f,  -0.27f,   3.0f),
			new Vector3(-0.16f,  -0.23f,    3.0f),
			new Vector3(-0.27f,  -0.16f,    3.0f),
			new Vector3(-0.06f,  -0.16f,    3.0f),
			new Vector3(-0.16f,  -0.08f,    3.0f),
			new Vector3(-0.26f,  0f,         3.0f),
			new Vector3(-0.05f,  0f,         3.0f),
		},
		{
			new Vector3(-0.165f, -0.46f,   3.0f), 
			new Vector3(-0.37f,  -0.23f,   3.0f),
			new Vector3(-0.25f,  -0.32f,   3.0f),
			new Vector3(-0.06f,  -0.32f,   3.0f),
			new Vector3(0.05f,  -0.23f,   3.0f),
			new Vector3(-0.25f,  -0.16f,    3.0f),
			new Vector3(-0.09f,  -0.16f,    3.0f),
			new Vector3(-0.23f,  0f,         3.0f),
			new Vector3(-0.11f,  0f,         3.0f),
			new Vector3(-0.34f,  -0.06f,     3.0f), 
			new Vector3(0.01f,  -0.06f,     3.0f),
		},
		{
			new Vector3(-0.165f, -0.46f,   3.0f), 
			new Vector3(-0.37f,  -0.32f,   3.0f),
			new Vector3(-0.23f,  -0.32f,   3.0f),
			new Vector3(-0.11f,  -0.32f,   3.0f),
			new Vector3(0.05f,   -0.32f,   3.0f),
			new Vector3(-0.27f,  -0.16f,    3.0f),
			new Vector3(-0.16f,  -0.16f,    3.0f),
			new Vector3(-0.04f,  -0.16f,    3.0f),
			new Vector3(-0.27f,  0f,         3.0f),
			new Vector3(-0.165f, 0f,         3.0f),
			new Vector3(-0.05f,  0f,         3.0f),
		},
		{
			new Vector3(-0.165f, -0.46f,   3.0f), 
			new Vector3(-0.37f,  -0.32f,   3.0f),
			new Vector3(-0.23f,  -0.32f,   3.0f),
			new Vector3(-0.11f,  -0.32f,   3.0f),
			new Vector3(0.05f,   -0.32f,   3.0f),
			new Vector3(-0.16f,  -0.18f,   3.0f),
			new Vector3(-0.27f,  -0.143f,   3.0f),
			new Vector3(-0.04f,  -0.143f,   3.0f),
			new Vector3(-0.27f,  0f,         3.0f),
			new Vector3(-0.165f, 0f,         3.0f),
			new Vector3(-0.05f,  0f,         3.0f),
		},
		{
			new Vector3(-0.165f,  -0.46f,   3.0f), 
			new Vector3(-0.37f,   -0.36f,   3.0f),
			new Vector3(-0.26f,   -0.36f,   3.0f),
			new Vector3(-0.06f,   -0.36f,   3.0f),
			new Vector3(0.05f,    -0.36f,   3.0f),
			new Vector3(-0.25f,   -0.21f,   3.0f),
			new Vector3(-0.07f,   -0.21f,   3.0f),
			new Vector3(-0.34f,   -0.11f,    3.0f),
			new Vector3(-0.16f,   -0.143f,    3.0f),
			new Vector3(0.03f,    -0.11f,    3.0f),
			new Vector3(-0.165f,  0f,        3.0f),
		},
		{
			new Vector3(-0.165f,  -0.46f,   3.0f), 
			new Vector3(-0.37f,   -0.29f,   3.0f),
			new Vector3(-0.26f,   -0.36f,   3.0f),
			new Vector3(-0.06f,   -0.36f,   3.0f),
			new Vector3(0.05f,    -0.29f,   3.0f),
			new Vector3(-0.25f,   -0.21f,   3.0f),
			new Vector3(-0.07f,   -0.21f,   3.0f),
			new Vector3(-0.16f,   -0.143f,    3.0f),
			new Vector3(-0.34f,   -0.11f,   3.0f),
			new Vector3(-0.165f,  0f,       3.0f),
			new Vector3(0.03f,    -0.11f,    3.0f),
		},
		{
			new Vector3(-0.165f,  -0.46f,    3.0f), 
			new Vector3(-0.27f,   -0.3f,     3.0f),
			new Vector3(-0.16f,    -0.3f,    3.0f),
			new Vector3(-0.05f,    -0.3f,    3.0f),
			new Vector3(-0.38f,  -0.23f,     3.0f),
			new Vector3(0.06f,   -0.23f,     3.0f),
			new Vector3(-0.28f,   -0.145f,    3.0f),
			new Vector3(-0.17f,   -0.145f,   3.0f),
			new Vector3(-0.06f,   -0.145f,   3.0f),
			new Vector3(-0.23f,   0f,        3.0f),
			new Vector3(-0.11f,   0f,        3.0f),
		},
		{
			new Vector3(-0.165f, -0.46f,   3.0f), 
			new Vector3(-0.37f,  -0.32f,   3.0f),
			new Vector3(-0.25f,  -0.32f,   3.0f),
			new Vector3(-0.07f,  -0.32f,   3.0f),
			new Vector3(0.05f,   -0.32f,   3.0f),
			new Vector3(-0.16f,  -0.25f,   3.0f),
			new Vector3(-0.33f,  -0.16f,    3.0f),
			new Vector3(0f,      -0.16f,    3.0f),
			new Vector3(-0.24f,  -0.06f,    3.0f),
			new Vector3(-0.09f,  -0.06f,    3.0f),
			new Vector3(-0.165f, 0f,         3.0f),
		},
		{
			new Vector3(-0.165f, -0.46f,   3.0f), 
			new Vector3(-0.37f,  -0.32f,   3.0f),
			new Vector3(-0.25f,  -0.32f,   3.0f),
			new Vector3(-0.07f,  -0.32f,   3.0f),
			new Vector3(0.05f,   -0.32f,   3.0f),
			new Vector3(-0.16f,   -0.27f,   3.0f),
			new Vector3(-0.35f,  -0.13f,      3.0f),
			new Vector3(-0.24f,  -0.13f,    3.0f),
			new Vector3(-0.09f,  -0.13f,     3.0f),
			new Vector3(0.01f,  -0.13f,     3.0f),
			new Vector3(-0.165f, 0f,         3.0f),
		},
		{
			new Vector3(-0.165f, -0.46f,   3.0f), 
			new Vector3(-0.28f,   -0.31f,   3.0f),
			new Vector3(-0.16f,    -0.31f,    3.0f),
			new Vector3(-0.045f,  -0.31f,     3.0f),
			new Vector3(-0.38f,  -0.23f,   3.0f),
			new Vector3(0.058f,   -0.23f,    3.0f),
			new Vector3(-0.22f,   -0.17f,    3.0f),
			new Vector3(-0.11f,  -0.17f,    3.0f),
			new Vector3(-0.31f,  -0.067f,     3.0f),
			new Vector3(-0.02f,  -0.067f,    3.0f),
			new Vector3(-0.165f, 0f,       3.0f),
		},
		{
			new Vector3(-0.165f,  -0.46f, 3.0f), 
			new Vector3(-0.3f,  -0.315f,   3.0f),
			new Vector3(-0.16f,  -0.315f,   3.0f),
			new Vector3(-0.02f,  -0.315f,   3.0f),
			new Vector3(-0.36f,  -0.145f,    3.0f),
			new Vector3(-0.25f,   -0.145f,  3.0f),
			new Vector3(-0.07f,  -0.145f,  3.0f),
			new Vector3(0.04f,  -0.145f,   3.0f),
			new Vector3(-0.16f,  -0.08f,    3.0f),
			new Vector3(-0.26f,   0f,       3.0f),
			new Vector3(-0.06f,  0f,      3.0f),
		}
	};
	
	/// <summary>
	/// Position labels parallel to MySquadPos, with one row per formation and the same 12 by 11
	/// shape; the starting list copies each into an item's SquadStand. Slot 0 is GK in every row.
	/// Within a row the labels run only roughly from defence to attack. In rows 7 and 10 the three
	/// CBs come before the wing-backs, matching positions where the CBs sit further back (y -0.3 or
	/// -0.31) than the wing-backs (-0.23). Every label used here has an explicit case in the
	/// substitute list's GetStandIndex, so none falls to its default group.
	/// </summary>
	public string[,] MySquadName = new string[,]{
		{"GK", "LB", "CB", "CB", "RB", "LM", "CM", "CM", "RM", "CF", "CF"},
		{"GK", "LWB", "CB", "CB", "RWB", "CDM", "CM", "CM", "CAM", "CF", "CF"},
		{"GK", "LWB", "CB", "CB", "RWB", "CM", "CM", "CF", "CF", "LW", "RW"},
		{"GK", "LB", "CB", "CB", "RB", "CM", "CM", "CM", "LW", "CF", "RW"},
		{"GK", "LB", "CB", "CB", "RB", "CDM", "CM", "CM", "CF", "CF", "CF"},
		{"GK", "LB", "CB", "CB", "RB", "CDM", "CDM", "LM", "CM", "RM", "CF"},
		{"GK", "LWB", "CB", "CB", "RWB", "CM", "CM", "CAM", "LW", "CF", "RW"},
		{"GK", "CB", "CB", "CB", "LWB", "RWB", "CM", "CM", "CM", "CF", "CF"},
		{"GK", "LB", "CB", "CB", "RB", "CDM", "CM", "CM", "CAM", "CAM", "CF"},
		{"GK", "LB", "CB", "CB", "RB", "CDM", "LM", "CM", "CM", "RM", "CF"},
		{"GK", "CB", "CB", "CB", "LWB", "RWB", "CM", "CM", "CAM", "CAM", "CF"},
		{"GK", "CB", "CB", "CB", "LM", "CM", "CM", "RM", "CAM", "CF", "CF"}
	};
	
	//球队初始球员号码
	public static int[,] TeamInitalNumber = new int[,]{
		{16, 13, 2, 24, 28, 5, 29, 7, 6, 17, 19, 22, 11, 23, 12, 21, 26, 9},      //1
		{22, 6, 21, 27, 12, 15, 17, 4, 29, 14, 30, 28, 2, 1, 25, 20, 16, 13},     //2
		{8, 3, 29, 30, 18, 2, 17, 27, 21, 1, 25, 10, 9, 26, 13, 6, 11, 20},       //3
		{13, 28, 30, 19, 6, 22, 9, 1, 29, 2, 23, 26, 7, 20, 16, 8, 25, 27},       //4
		{19, 29, 27, 21, 11, 5, 10, 15, 23, 7, 16, 30, 9, 25, 2, 4, 3, 20},       //5
		{9, 27, 30, 12, 14, 15, 16, 25, 29, 10, 6, 1, 26, 19, 22, 3, 24, 11},      //6
		{28, 7, 11, 21, 1, 4, 15, 3, 2, 6, 14, 19, 18, 23, 12, 13, 25, 26},       //7
		{11, 8, 6, 10, 9, 20, 14, 1, 30, 25, 15, 23, 19, 18, 24, 22, 12, 29},      //8
		{30, 11, 3, 14, 1, 16, 24, 4, 19, 29, 28, 17, 20, 26, 13, 7, 18, 22},      //9
		{16, 15, 21, 13, 11, 29, 1, 26, 3, 28, 23, 2, 30, 14, 12, 4, 22, 5},       //10
		{23, 9, 7, 15, 3, 25, 28, 5, 4, 6, 10, 19, 24, 1, 27, 17, 26, 11},         //11
		{15, 1, 14, 5, 26, 27, 23, 10, 3, 17, 25, 19, 12, 13, 18, 7, 8, 30},       //12
		{2, 9, 30, 17, 8, 10, 16, 13, 1, 21, 3, 26, 28, 22, 23, 19, 4, 24},        //13
		{8, 19, 27, 21, 20, 12, 30, 15, 7, 11, 3, 14, 29, 16, 22, 25, 23, 5},      //14
		{3, 2, 20, 5, 10, 9, 19, 11, 30, 25, 6, 8, 16, 17, 13, 21, 27, 29},        //15
		{3, 28, 2, 19, 20, 29, 30, 1, 17, 7, 10, 11, 27, 12, 4, 6, 13, 8},         //16
		{29, 18, 5, 23, 4, 6, 28, 21, 20, 27, 17, 19, 12, 11, 24, 26, 3, 13},      //17
		{24, 22, 28, 18, 20, 17, 10, 19, 1, 3, 14, 4, 8, 5, 26, 7, 29, 15},        //18
		{14, 30, 26, 2, 23, 20, 18, 12, 1, 15, 8, 19, 24, 4, 13, 21, 25, 11},      //19
		{30, 6, 7, 27, 10, 18, 13, 20, 23, 2, 29, 12, 4, 21, 8, 9, 5, 11},         //20
		{17, 20, 6, 12, 30, 27, 16, 4, 26, 9, 8, 21, 24, 25, 3, 22, 5, 10},      	//21
		{13, 8, 16, 7, 19, 27, 28, 18, 21, 1, 17, 5, 9, 12, 14, 6, 25, 4},         //22
		{17, 13, 15, 11, 3, 12, 27, 21, 6, 22, 4, 7, 18, 26, 5, 25, 20, 24},       //23
		{12, 19, 6, 2, 9, 5, 18, 4, 21, 20, 13, 10, 22, 28, 14, 16, 25, 29},       //24
		{16, 29, 21, 27, 9, 22, 13, 5, 15, 19, 26, 10, 30, 6, 24, 8, 2, 11},       //25
		{3, 21, 30, 5, 29, 8, 10, 13, 25, 1, 20, 7, 27, 2, 9, 18, 14, 24},         //26
		{3, 13, 4, 20, 19, 2, 5, 28, 9, 12, 17, 8, 22, 30, 15, 1, 21, 7},          //27
		{16, 25, 5, 1, 17, 29, 19, 21, 14, 4, 9, 2, 8, 13, 22, 15, 24, 10},        //28
		{20, 19, 24, 9, 30, 8, 26, 12, 23, 21, 17, 22, 3, 5, 25, 4, 28, 27},       //29
		{29, 19, 17, 6, 13, 1, 26, 4, 8, 15, 7, 27, 9, 12, 25, 2, 22, 21},         //30
		{30, 2, 20, 26, 13, 24, 25, 9, 12, 5, 19, 16, 7, 28, 23, 18, 3, 17},       //31
		{2, 16, 3, 17, 22, 14, 23, 27, 8, 7, 6, 20, 30, 5, 11, 15, 25, 19}         //32
	};
}
