/// <summary>
/// One state of an entity's state machine. Every step is optional, so a state overrides only what
/// it does.
/// </summary>
public class State<T>
{
    /// <summary>Runs when the machine enters this state.</summary>
    public virtual void Enter(T entity)
    {
    }

    /// <summary>Runs on each update of the machine.</summary>
    public virtual void Execute(T entity)
    {
    }

    /// <summary>Runs when the machine leaves this state.</summary>
    public virtual void Exit(T entity)
    {
    }

    /// <summary>Handles a message; false leaves it to the machine's other state.</summary>
    public virtual bool OnMessage(T entity, Telegram telegram)
    {
        return false;
    }
}
