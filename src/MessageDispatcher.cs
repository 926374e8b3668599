/*
 * Delivers messages synchronously: each call finds the receiver and runs its HandleMessage before
 * returning, with no queue or delay. The one-receiver overloads look up an ID in
 * MyBaseGameEntity's registry. The group overloads collect players from the teams of the
 * SoccerPitch singleton and send each player its own Telegram, addressed to that player's ID. The
 * overloads without extraInfo pass null.
 */
using System.Collections.Generic;

/// <summary>
/// Delivers messages at once to one entity by its ID, or to a group of the match's entities.
/// </summary>
public class MessageDispatcher
{
    private static MessageDispatcher instance;

    public static MessageDispatcher GetInstance()
    {
        if (instance == null)
            instance = new MessageDispatcher();
        return instance;
    }

    public void DispatchMsg(int sender, int receiver, MessageType msg)
    {
        DispatchMsg(sender, receiver, msg, null);
    }

    public void DispatchMsg(int sender, int receiver, MessageType msg, object extraInfo)
    {
        MyBaseGameEntity receiverEntity = MyBaseGameEntity.GetEntityFromID(receiver);
        // An ID that is not registered, such as one forgotten by ClearEntities, drops the message
        // without an error.
        if (receiverEntity == null)
            return;
        receiverEntity.HandleMessage(new Telegram(sender, receiver, msg, extraInfo));
    }

    public void DispatchMsg(MessageSendTarget target, int sender, MessageType msg)
    {
        DispatchMsg(target, sender, msg, null);
    }

    /// <summary>
    /// Sends to a group. Teammates and opponents are the sender's; the sender itself is not among
    /// its teammates.
    /// </summary>
    public void DispatchMsg(MessageSendTarget target, int sender, MessageType msg, object extraInfo)
    {
        SoccerPitch pitch = SoccerPitch.GetInstance();
        if (target == MessageSendTarget.Mst_Pitch)
        {
            DispatchMsg(sender, pitch.m_dSoccerPitchData.pitchEntity.ID(), msg, extraInfo);
            return;
        }
        // A sender that is not a player gives null here, so the teammate and opponent targets then
        // reach nobody.
        MyPlayerBase senderPlayer = MyBaseGameEntity.GetEntityFromID(sender) as MyPlayerBase;
        List<MyPlayerBase> receivers = new List<MyPlayerBase>();
        switch (target)
        {
            case MessageSendTarget.Mst_AllPlayers:
            // Shares the full list with Mst_AllPlayers; the loop below skips the goalkeepers.
            case MessageSendTarget.Mst_AllPlayersExciptGK:
                receivers.AddRange(pitch.GetBlueTeam().GetMembers());
                receivers.AddRange(pitch.GetRedTeam().GetMembers());
                break;
            case MessageSendTarget.Mst_BlueTeam:
                receivers.AddRange(pitch.GetBlueTeam().GetMembers());
                break;
            case MessageSendTarget.Mst_RedTeam:
                receivers.AddRange(pitch.GetRedTeam().GetMembers());
                break;
            case MessageSendTarget.Mst_AllTeammates:
                if (senderPlayer != null)
                    receivers.AddRange(senderPlayer.Team().GetMembers());
                // Removing the sender after the add leaves every teammate but him. With a null
                // sender the list is empty, so this removes nothing.
                receivers.Remove(senderPlayer);
                break;
            case MessageSendTarget.Mst_AllOpponents:
                if (senderPlayer != null)
                    receivers.AddRange(senderPlayer.Team().GetOpponents().GetMembers());
                break;
        }
        foreach (MyPlayerBase player in receivers)
        {
            if (target == MessageSendTarget.Mst_AllPlayersExciptGK && player.Role() == PlayerRole.goal_keeper)
                continue;
            player.HandleMessage(new Telegram(sender, player.ID(), msg, extraInfo));
        }
    }
}
