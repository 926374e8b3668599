using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Objects are handed out in order and released only all at once by ResetAll; the list never
/// shrinks. The template must be a GameObject.
/// </summary>
public class ObjectPoolWithCollectiveReset : MonoBehaviour
{
	private Object objectCube;
	private List<GameObject> m_objectList;
	private int m_nextAvailableIndex;
	/// <summary>
	/// Initializes a new instance of the <see cref="ObjectPoolWithCollectiveReset"/> class.
	/// </summary>
	/// <param name='tempObject'>
	/// Temp object.
	/// </param>
	public ObjectPoolWithCollectiveReset(Object tempObject){
		m_objectList = new List<GameObject>();
		objectCube = tempObject;

	}
	/// <summary>
	/// This method returns the next available object and then
	/// advances the pointer by one position 
	/// </summary>
	/// <returns>
	/// The this[m_nextavaliableindex].
	/// </returns>
	public GameObject New(){
		if(m_nextAvailableIndex < m_objectList.Count){
			GameObject tempObject = m_objectList[m_nextAvailableIndex];
			tempObject.active = true;
			m_nextAvailableIndex++;
			return tempObject;
		}
		else{
			GameObject tempObject = Instantiate(objectCube) as GameObject;
			m_objectList.Add(tempObject);
			m_nextAvailableIndex++;
			tempObject.active = true;
			return tempObject;
		}
	}
	/// <summary>
	/// This method resets the availability pointer
	/// </summary>
	public void ResetAll(){
		// Everything handed out before becomes reusable, so callers must drop their old
		// references.
		m_nextAvailableIndex = 0;
		for(int i=0; i<m_objectList.Count; i++){
			m_objectList[i].active = false;
		}
	}
}
