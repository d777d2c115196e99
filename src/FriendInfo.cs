public class FriendInfo
{
    public FriendInfo()
    {
    }


    public string Name { get; protected internal set; }


    /// <summary>States if this friend is online.</summary>
    public bool IsOnline { get; protected internal set; }


    /// <summary>The room the friend is currently in (if any). Announced by the server.</summary>
    public string Room { get; protected internal set; }


    /// <summary>If known, the server provides this value (if the friend is online).</summary>
    public bool IsInRoom
    {
        // Online and a non-empty Room are both needed, so a room name on an offline friend is
        // ignored.
        get { return this.IsOnline && !string.IsNullOrEmpty(this.Room); }
    }


    public override string ToString()
    {
        // Gives the name, a tab, and then offline, on master when online without a room, or
        // playing.
        return string.Format("{0}\t is: {1}", this.Name, (this.IsOnline ? (!this.IsInRoom? "on master":"playing") : "offline"));
    }
}
