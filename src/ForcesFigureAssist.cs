/*
 * Plans a path across the pitch on a square grid using A* search, where each cell's step cost is
 * raised by nearby players. The grid is centred on the pitch origin, and UpdateForcesFigure clears
 * forcesFigure and stamps ring-shaped penalties around every opponent and teammate position.
 * CalculateH must run first, because it fixes the target cell and fills the Manhattan heuristic H
 * that FindBestWayToTarget reads. FindBestWayToTarget then rebuilds the penalties and searches
 * with cells packed as row*1000+col. SaveCurrentBestWay walks the parent links back into
 * BestWayPosition as cell-centre positions.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class ForcesFigureAssist {
	private Vector3 targetPosition = Vector3.zero;
	private int targetIndexRow;
	private int targetIndexCol;

	/// <summary>
	/// Per-cell extra cost added when the search steps into a cell; it is rebuilt from player
	/// positions on every search, and overlapping contributions are summed.
	/// </summary>
	public int[,] forcesFigure;
	public float ForceFigureSideLength;
	public int Row;
	public int Col;
	private int[] oppsAddForce;
	private int[] myselfAddForce;
	//hold target position
	public List<Vector3> targetPositionList;

	//temp saved for path find
	public List<Vector3>BestWayPosition;
	/// <summary>
	/// A* bookkeeping per cell: H is the heuristic, G the best known cost from the start, and F
	/// their sum, which picks the next cell to expand.
	/// </summary>
	public int[,] H;
	public int[,] G;
	public int[,] F;
	/// <summary>
	/// Each cell's predecessor is packed as row*1000+col; the start cell points to itself, which
	/// marks where the path walk stops.
	/// </summary>
	public int[,] parent;
	/// <summary>
	/// Open and closed lists of packed cells are unordered arrays whose live length is the matching
	/// Number field; they are sized Row*Col because a cell enters each list at most once per
	/// search.
	/// </summary>
	public int[] OpenedSet;
	public int OpenedSetNumber;
	public int[] ClosedSet;
	public int ClosedSetNumber;

	//use GameRegion pitchRightTop and ForceFigureSideLength to calculate Row and Col.
	public ForcesFigureAssist(){
		BestWayPosition = new List<Vector3>();
		targetPositionList = new List<Vector3>();
		ForceFigureSideLength = ParamLoader.ForceFigureSideLength;
		// Counts cells from the centre to the pitch edge on each axis and rounds up a partial
		// cell; e.g. pitchRightTop.z = 34 and side 4 give 8 whole cells with a remainder of 2, so
		// Row becomes 9.
		Row = (int)(GameRegion.pitchRightTop.z / ForceFigureSideLength);
		Col = (int)(GameRegion.pitchRightTop.x / ForceFigureSideLength);
		float tmpRow = GameRegion.pitchRightTop.z - ForceFigureSideLength * Row;
		float tmpCol = GameRegion.pitchRightTop.x - ForceFigureSideLength * Col;
		if(tmpRow > 0) Row++;
		if(tmpCol > 0) Col++;
		// Doubling covers both halves, since pitchRightTop is used as the positive corner of a
		// pitch centred on the origin; in the example Row ends at 18.
		Row *= 2;
		Col *= 2;

		forcesFigure = new int[Row, Col];
		H = new int[Row, Col];
		G = new int[Row, Col];
		F = new int[Row, Col];
		parent = new int[Row, Col];
		OpenedSet = new int[Row * Col];
		ClosedSet = new int[Row * Col];
		OpenedSetNumber = 0;
		ClosedSetNumber = 0;
		for(int i=0; i<Row; i++){
			for(int j=0; j<Col; j++){
				forcesFigure[i,j] = 0;
			}
		}
		// Per-layer penalty values: index 0 is the player's own cell and index i is the ring i
		// cells away.
		oppsAddForce = ParamLoader.oppsAddForce;
		myselfAddForce = ParamLoader.myselfAddForce;
	}

	/// <summary>
	/// Builds an independent copy in which every array and list is reallocated and filled element
	/// by element, so a search on the copy leaves the source's grids untouched.
	/// </summary>
	public ForcesFigureAssist(ForcesFigureAssist copy){
		targetPosition = copy.targetPosition; 
		targetIndexRow = copy.targetIndexRow; 
		targetIndexCol = copy.targetIndexCol;

		ForceFigureSideLength = copy.ForceFigureSideLength;
		Row = copy.Row; 
		Col = copy.Col;
		forcesFigure = new int[copy.Row, copy.Col];
		H = new int[copy.Row, copy.Col];
		G = new int[copy.Row, copy.Col];
		F = new int[copy.Row, copy.Col];
		parent = new int[copy.Row, copy.Col];
		for(int i=0; i<copy.Row; i++){
			for(int j=0; j<copy.Col; j++){
				forcesFigure[i,j] = copy.forcesFigure[i,j];
				H[i,j] = copy.H[i,j];
				G[i,j] = copy.G[i,j];
				F[i,j] = copy.F[i,j];
				parent[i,j] = copy.parent[i,j];
			}
		}
		oppsAddForce = new int[copy.oppsAddForce.Length];
		for(int i=0; i<copy.oppsAddForce.Length; i++){
			oppsAddForce[i] = copy.oppsAddForce[i];
		}
		myselfAddForce = new int[copy.myselfAddForce.Length];
		for(int i=0; i<copy.myselfAddForce.Length; i++){
			myselfAddForce[i] = copy.myselfAddForce[i];
		}
		targetPositionList = new List<Vector3>();
		for(int i=0; i<copy.targetPositionList.Count; i++){
			targetPositionList.Add(copy.targetPositionList[i]);
		}
		BestWayPosition = new List<Vector3>();
		for(int i=0; i<copy.BestWayPosition.Count; i++){
			BestWayPosition.Add(copy.BestWayPosition[i]);
		}
		OpenedSetNumber = copy.OpenedSetNumber;
		ClosedSetNumber = copy.ClosedSetNumber;
		OpenedSet = new int[copy.OpenedSet.Length];
		for(int i=0; i<copy.OpenedSet.Length; i++){
			OpenedSet[i] = copy.OpenedSet[i];
		}
		ClosedSet = new int[copy.ClosedSet.Length];
		for(int i=0; i<copy.ClosedSet.Length; i++){
			ClosedSet[i] = copy.ClosedSet[i];
		}
	}

	private void ClearForcesFigure(){
		for(int i=0; i<Row;i++){
			for(int j=0; j<Col;j++){
				forcesFigure[i,j] = 0;
			}
		}

	}

	// input the target position and calculate the positon of H
	// exclude the first and the last row and col. Because that is also H corridor.
	public void CalculateH(Vector3 _targetPosition){
		targetPosition = _targetPosition;
		targetIndexRow = 0;
		targetIndexCol = 0;
		// The returned in-bounds flag is ignored; the clamps below pull an off-grid target back
		// inside.
		GetIndexFromPosition(ref targetIndexRow, ref targetIndexCol, targetPosition);
		// Keeps the target off the outermost rows and columns, which the neighbour loop in
		// FindBestWayToTarget skips, so the target cell stays reachable.
		if(targetIndexRow < 1) targetIndexRow = 1;
		if(targetIndexRow > Row - 2) targetIndexRow = Row - 2;
		if(targetIndexCol < 1) targetIndexCol = 1;
		if(targetIndexCol > Col - 2) targetIndexCol = Col - 2;
		for(int i=0; i<Row; i++){
			for(int j=0; j<Col; j++){
				// Manhattan distance in cells times EdgeSideWeight; e.g. 3 rows and 4 columns away
				// with a weight of 10 gives 70.
				H[i,j] = (Mathf.Abs(i - targetIndexRow) + Mathf.Abs(j - targetIndexCol)) * ParamLoader.EdgeSideWeight;
			}
		}
		//hold target position
		Vector3 tmpTargetPosition = Vector3.zero;
		// Records the centre of the clamped target cell rather than the raw input, and appends to
		// the list on every call.
		GetPositionFromIndex(targetIndexRow, targetIndexCol, ref tmpTargetPosition);
		targetPositionList.Add(tmpTargetPosition);
	}

	public bool GetIndexFromPosition(ref int indexRow, ref int indexCol, Vector3 postion){
		// Adding half the grid size shifts origin-centred coordinates to non-negative indices;
		// with Row 18 and side 4, z = -34 maps to row 0 and z = 33.9 maps to row 17.
		indexRow = Mathf.FloorToInt(postion.z / ForceFigureSideLength) + Row/2;
		indexCol = Mathf.FloorToInt(postion.x / ForceFigureSideLength) + Col/2;
		if(indexRow >= Row || indexRow < 0 || indexCol >= Col || indexCol < 0){
			return false;

		}
		return true;
	}

	public bool GetPositionFromIndex(int indexRow, int indexCol, ref Vector3 position){
		if(indexRow > Row || indexRow < 0 || indexCol > Col || indexCol < 0){
			return false;
		}
		// Returns the cell centre; with Col 18 and side 4, column 0 gives x = (0 - 9 + 0.5) * 4 =
		// -34. Only x and z are written, so y keeps the caller's value.
		position.x = (indexCol - Col / 2 + 0.5f) * ForceFigureSideLength;
		position.z = (indexRow - Row / 2 + 0.5f) * ForceFigureSideLength;
		return true;
	}

	/// <summary>
	/// Stamps square rings of opponent penalty around the player's cell, and positions off the grid
	/// add nothing; it uses the indexRow and indexCol fields as scratch.
	/// </summary>
	public void OppsTeamAddForcesFigure(Vector3 pos){
		if(GetIndexFromPosition(ref indexRow, ref indexCol, pos)){
			// Requires oppsAddForce to hold at least oppsAddForceLayers entries, since layer i
			// reads oppsAddForce[i].
			for(int i=0; i<ParamLoader.oppsAddForceLayers; i++){
				// modify forcesFigure
				// step 1: add the center part
				if(i == 0){
					forcesFigure[indexRow, indexCol] += oppsAddForce[i];

				}
				//step: add other square
				else{
					//add up line
					if(indexRow - i >= 0){
						// The top and bottom edges of ring i run the full width 2i+1 including
						// corners, clipped to the grid, while the side edges exclude those corners
						// so no ring cell is added twice; for i = 1 that is 3 + 3 + 1 + 1 = 8
						// cells.
						for(int j = indexCol - i; j <= indexCol + i; j++){
							if(j < 0 || j >= Col) continue;
							forcesFigure[indexRow - i, j] += oppsAddForce[i];
						}
					}
					// add down line
					if(indexRow + i < Row){
						for(int j = indexCol - i; j <= indexCol + i; j++){
							if(j < 0 || j >= Col) continue;
							forcesFigure[indexRow + i, j] += oppsAddForce[i];
						}

					}
					// add left line
					if(indexCol - i >= 0){
						for(int j = indexRow - i + 1; j <= indexRow + i - 1; j++){
							if(j < 0 || j >= Row) continue;
							forcesFigure[j, indexCol - i] += oppsAddForce[i];
						}
					}
					// add right line
					if(indexCol + i < Col){
						for(int j = indexRow - i + 1; j <= indexRow + i - 1; j++){
							if(j < 0 || j >= Row) continue;
							forcesFigure[j, indexCol + i] += oppsAddForce[i];
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Same ring stamping as for opponents, but it uses myselfAddForce and MyselfAddForceLayers.
	/// </summary>
	public void MyselfTeamAddForcesFigure(Vector3 pos){
		if(GetIndexFromPosition(ref indexRow, ref indexCol, pos)){
			for(int i=0; i<ParamLoader.MyselfAddForceLayers; i++){
				// modify forcesFigure
				// step 1: add the center part
				if(i == 0){
					forcesFigure[indexRow, indexCol] += myselfAddForce[i];
					
				}
				//step: add other square
				else{
					//add up line
					if(indexRow - i >= 0){
						for(int j = indexCol - i; j <= indexCol + i; j++){
							if(j < 0 || j >= Col) continue;
							forcesFigure[indexRow - i, j] += myselfAddForce[i];
						}
					}
					// add down line
					if(indexRow + i < Row){
						for(int j = indexCol - i; j <= indexCol + i; j++){
							if(j < 0 || j >= Col) continue;
							forcesFigure[indexRow + i, j] += myselfAddForce[i];
						}
						
					}
					// add left line
					if(indexCol - i >= 0){
						for(int j = indexRow - i + 1; j <= indexRow + i - 1; j++){
							if(j < 0 || j >= Row) continue;
							forcesFigure[j, indexCol - i] += myselfAddForce[i];
						}
					}
					// add right line
					if(indexCol + i < Col){
						for(int j = indexRow - i + 1; j <= indexRow + i - 1; j++){
							if(j < 0 || j >= Row) continue;
							forcesFigure[j, indexCol + i] += myselfAddForce[i];
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Clears before stamping so penalties do not build up across calls; opponents and teammates
	/// both add into the same grid.
	/// </summary>
	public void UpdateForcesFigure(SoccerTeam OpposTeam, SoccerTeam MyTeam){
		ClearForcesFigure();
		foreach(MyPlayerBase member in OpposTeam.GetMembers()){
			OppsTeamAddForcesFigure(member.Pos());
		}
		foreach(MyPlayerBase member in MyTeam.GetMembers()){
			MyselfTeamAddForcesFigure(member.Pos());
		}
	}
	// find the best way from specified position to target position.
	// record it into list<Vector3> BestWayPosition. This point is index point.
	int indexRow;
	/// <summary>
	/// Scratch indices written by the two stamping methods through GetIndexFromPosition.
	/// </summary>
	int indexCol;
	/// <summary>
	/// Returns false if the start position is off the grid or if the open list empties without
	/// reaching the target; on true, BestWayPosition holds the path.
	/// </summary>
	public bool FindBestWayToTarget(SoccerTeam OpposTeam, SoccerTeam MyTeam, Vector3 position){
		UpdateForcesFigure(OpposTeam, MyTeam);
		OpenedSetNumber = 0;
		ClosedSetNumber = 0;
		int indexOfRow = 0;
		int indexOfCol = 0;
		if(!GetIndexFromPosition(ref indexOfRow, ref indexOfCol, position)) return false;
		// Cells are packed as row*1000+col and unpacked with /1000 and %1000, which holds only
		// while Col stays below 1000.
		OpenedSet[OpenedSetNumber++] = indexOfRow*1000 + indexOfCol;
		// A self-pointing parent marks the start, so SaveCurrentBestWay knows where to stop.
		parent[indexOfRow, indexOfCol] = indexOfRow*1000 + indexOfCol;
		G[indexOfRow, indexOfCol] = 0;
		F[indexOfRow, indexOfCol] = G[indexOfRow, indexOfCol] + H[indexOfRow, indexOfCol];
		int i = 0;
		int j = 0;
		int tmpPos1 = 0;
		int tmp = 0;
		bool isInTheClosedSet = false;
		bool isInTheOpenedSet = false;
		int currentPos = 0;
		int currentRow = 0;
		int currentCol = 0;
		int minIndex = 0;
		int targetPos = 0;
		int tmpG = 0;
		int minF = 0;
		while(OpenedSetNumber > 0){
			// A linear scan finds the open cell with the lowest F; the strict less-than keeps the
			// earliest one on ties.
			minF = 1000000;
			i = 0;
			for(; i<OpenedSetNumber; i++){
				if(F[OpenedSet[i]/1000, OpenedSet[i]%1000] < minF){
					currentRow = OpenedSet[i]/1000;
					currentCol = OpenedSet[i]%1000;
					minF = F[currentRow, currentCol];
					currentPos = OpenedSet[i];
					minIndex = i;
				}
			}
			// delete from OpenedList, save into ClosedList;
			OpenedSet[minIndex] = OpenedSet[--OpenedSetNumber];
			ClosedSet[ClosedSetNumber++] = currentPos;
			// find the target and stop it.
			if(currentRow == targetIndexRow && currentCol == targetIndexCol){
				SaveCurrentBestWay();
				return true;
			}
			// calculate ijs
			i = currentRow - 1;
			for(; i <= currentRow + 1; i++){
				// Considers the eight surrounding cells but skips the outer ring of the grid; the
				// current cell itself is already closed, so it is skipped below.
				if(i <= 0 || i >= Row - 1) continue;
				j = currentCol - 1;
				for(; j <= currentCol + 1; j++){
					if(j <= 0 || j >= Col - 1) continue;
					tmpPos1 = i * 1000 + j;
					isInTheClosedSet = false;
					tmp = 0;
					// step1: in the closed set?
					for(; tmp < ClosedSetNumber; tmp ++){
						if(ClosedSet[tmp] == tmpPos1){
							isInTheClosedSet = true;
							break;
						}
					}
					if(isInTheClosedSet) continue;
					isInTheOpenedSet = false;
					tmp = 0;
					// step2: in the opended set?
					for(; tmp < OpenedSetNumber; tmp ++){
						if(OpenedSet[tmp] == tmpPos1){
							isInTheOpenedSet = true;
							// Step cost is the entered cell's penalty plus 10 for a straight move
							// or 14 for a diagonal one, where row and column both change by 1.
							tmpG = G[currentRow, currentCol] + forcesFigure[i,j] 
									+ (Mathf.Abs(i - currentRow) + Mathf.Abs(j - currentCol) == 2 ? 14:10);
							// A cheaper route to a cell that is already open rewires its parent
							// and lowers its F.
							if(tmpG < G[i,j]){
								G[i,j] = tmpG;
								parent[i,j] = currentPos;
								F[i,j] = G[i,j] + H[i,j];
							}
							break;
						}
					}
					if(isInTheOpenedSet) continue;
					OpenedSet[OpenedSetNumber++] = tmpPos1;
					G[i,j] = G[currentRow, currentCol] + forcesFigure[i,j] 
							+ (Mathf.Abs(i - currentRow) + Mathf.Abs(j - currentCol) == 2 ? 14:10);
					parent[i,j] = currentPos;
					F[i,j] = G[i,j] + H[i,j];
				}
			}
		}
		return false;
	}

	// get the result from parent container
	void SaveCurrentBestWay(){
		BestWayPosition.Clear();
		int i = targetIndexRow;
		int j = targetIndexCol;
		Vector3 tmpPosition = Vector3.zero;
		// Walks parent links back from the target and prepends each cell centre; the start cell is
		// not added because its parent is itself.
		while(parent[i, j] != i * 1000 + j){
			GetPositionFromIndex(i, j, ref tmpPosition);
			BestWayPosition.Insert(0, tmpPosition);
			int indexOfRow, indexOfCol;
			indexOfRow = parent[i, j]/1000;
			indexOfCol = parent[i, j]%1000;
			i = indexOfRow;
			j = indexOfCol;
		}
		// Also drops the first step after the start; e.g. for start S then A, B, T, the list is
		// [A, B, T] before this line and [B, T] after it.
		if(BestWayPosition.Count >=1) BestWayPosition.RemoveAt(0);
	}
	void ShowForcesFigure(int[,] array){
		Vector3 tmp = Vector3.zero;
		for(int i = 0; i< Row; i++){
			for(int j = 0; j< Col; j++){
				GetPositionFromIndex(i, j, ref tmp);
			}
		}
	}
	void ShowBestWay(){
		if(ClosedSet[ClosedSetNumber - 1] != targetIndexRow*1000 + targetIndexCol) return;
		for(int i=0; i < BestWayPosition.Count; i++){
		}

	}
}
