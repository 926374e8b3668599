using System.Collections.Generic;

/// <summary>
/// Anything that receives messages. Each entity gets a unique ID when it is made and is
/// registered under it, so MessageDispatcher can find it by ID.
/// </summary>
public class MyBaseGameEntity
{
    private static int m_iNextValidID = 1;
    private static Dictionary<int, MyBaseGameEntity> m_EntityMap = new Dictionary<int, MyBaseGameEntity>();

    private int m_ID;

    public MyBaseGameEntity()
    {
        m_ID = m_iNextValidID++;
        m_EntityMap[m_ID] = this;
    }

    public int ID()
    {
        return m_ID;
    }

    /// <summary>The entity registered under an ID, or null.</summary>
    public static MyBaseGameEntity GetEntityFromID(int id)
    {
        MyBaseGameEntity entity;
        return m_EntityMap.TryGetValue(id, out entity) ? entity : null;
    }

    /// <summary>Forgets every registered entity, when a new match replaces the last one.</summary>
    public static void ClearEntities()
    {
        m_EntityMap.Clear();
    }

    public virtual bool HandleMessage(Telegram msg)
    {
        return false;
    }

    public virtual object GetParent()
    {
        return null;
    }
}
