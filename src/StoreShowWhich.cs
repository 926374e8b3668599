using UnityEngine;

public enum StoreShowWhich
{
	/// <summary>
	/// Training is 0, so the store opens on Training by default.
	/// </summary>
	Training,//训练
	Gold,//金币
	Points//点券
}
