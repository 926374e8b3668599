/// <summary>
/// A message from one entity to another, as MessageDispatcher delivers it.
/// </summary>
public class Telegram
{
    public int Sender;
    public int Receiver;
    public MessageType Msg;
    public object ExtraInfo;

    public Telegram(int sender, int receiver, MessageType msg, object extraInfo)
    {
        Sender = sender;
        Receiver = receiver;
        Msg = msg;
        ExtraInfo = extraInfo;
    }
}
