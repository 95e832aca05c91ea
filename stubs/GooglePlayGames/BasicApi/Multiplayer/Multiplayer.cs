// Stand-in for the Google Play Games plug-in's multiplayer types, which the plug-in's delegates only name.
namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation { }

    public class TurnBasedMatch { }
}
