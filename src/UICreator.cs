/*
 * Loads a prefab by name from Resources, instantiates it under a given parent, and keeps the
 * single most recent instance so that destroyUI can remove it.
 */
using UnityEngine;

public class UICreator {    
    private GameObject ojUI;

	/// <summary>
	/// Always reads true, and assignments are ignored.
	/// </summary>
	public bool willDestroy {
		get { return true; }
		set { }
	}
    
    public GameObject createUI(Transform transform, string UIPrefabName) {
        Object prefabUI = Resources.Load(UIPrefabName);
        if (prefabUI == null) {
            Debug.LogWarning("forget make a " + UIPrefabName + " prefab in Resources folder");
        }

        ojUI = Object.Instantiate(prefabUI) as GameObject;
        if (ojUI != null) {
            ojUI.transform.parent = transform;
        }
        else {
            Debug.LogWarning("create " + transform.name + " UI failed");
        }

		return ojUI;
    }
    
    public void destroyUI() {
        Object.Destroy(ojUI);
        ojUI = null;
        // Unloading unused assets and forcing a collection after the destroy frees the memory the
        // removed UI held.
        Resources.UnloadUnusedAssets(); //this line will make all created UI disappear(used for navigation ui)
        System.GC.Collect();
    }
}
