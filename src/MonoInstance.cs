/*
 * Generic singleton base in which each subclass T gets its own static instance. The first instance
 * to wake registers itself and later ones leave it in place. The reference is cleared only when
 * the registered instance is destroyed.
 */
using UnityEngine;

public class MonoInstance<T> : MonoBehaviour where T : MonoInstance<T> {
	
	public static T instance;

	// Use this for initialization
	public void Awake () 
	{
		if(MonoInstance<T>.instance != null && MonoInstance<T>.instance != this)
			return;
		
		// The cast holds because of the constraint that T derives from MonoInstance<T>.
		MonoInstance<T>.instance = (T)this;
	}
	
	public void OnDestroy()
	{
		// Checking for this keeps a duplicate that is destroyed from clearing the registered
		// instance.
		if(MonoInstance<T>.instance == this)
			MonoInstance<T>.instance = null;
	}
}
