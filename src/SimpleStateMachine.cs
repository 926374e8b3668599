/// <summary>
/// A state machine that only records its owner's current state.
/// </summary>
public class SimpleStateMachine<T>
{
    private T m_pOwner;
    private State<T> m_pCurrentState;

    public SimpleStateMachine(T owner)
    {
        m_pOwner = owner;
    }

    public State<T> GetCurrentState()
    {
        return m_pCurrentState;
    }

    public void SetCurrentState(State<T> state)
    {
        m_pCurrentState = state;
    }
}
