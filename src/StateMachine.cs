/// <summary>
/// An entity's state machine: a current state, the previous one, and a global state that runs
/// beside whichever state is current.
/// </summary>
public class StateMachine<T>
{
    private T m_pOwner;
    private State<T> m_pCurrentState;
    private State<T> m_pPreviousState;
    private State<T> m_pGlobalState;

    public StateMachine(T owner)
    {
        m_pOwner = owner;
    }

    /// <summary>Sets the current state without entering it, as when restoring a saved state.</summary>
    public void SetCurrentState(State<T> state)
    {
        m_pCurrentState = state;
    }

    public void SetPreviousState(State<T> state)
    {
        m_pPreviousState = state;
    }

    public void SetGlobalState(State<T> state)
    {
        m_pGlobalState = state;
    }

    public State<T> GetCurrentState()
    {
        return m_pCurrentState;
    }

    /// <summary>Runs the global state, then the current state.</summary>
    public void Update()
    {
        if (m_pGlobalState != null)
            m_pGlobalState.Execute(m_pOwner);
        if (m_pCurrentState != null)
            m_pCurrentState.Execute(m_pOwner);
    }

    /// <summary>Offers the message to the current state, then to the global state.</summary>
    public bool HandleMessage(Telegram msg)
    {
        if (m_pCurrentState != null && m_pCurrentState.OnMessage(m_pOwner, msg))
            return true;
        return m_pGlobalState != null && m_pGlobalState.OnMessage(m_pOwner, msg);
    }

    /// <summary>Leaves the current state, records it as the previous one, and enters the new one.</summary>
    public void ChangeState(State<T> newState)
    {
        m_pPreviousState = m_pCurrentState;
        if (m_pCurrentState != null)
            m_pCurrentState.Exit(m_pOwner);
        m_pCurrentState = newState;
        if (m_pCurrentState != null)
            m_pCurrentState.Enter(m_pOwner);
    }
}
