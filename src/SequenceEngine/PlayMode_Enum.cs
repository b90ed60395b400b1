/*
 * Lists the play modes that the settings file stores and the game window starts in.
 */
namespace SequenceEngine
{
    public enum PlayMode_Enum
    {
        Friendly,
        Player1Vscomputer,
        ComputerVsComputer,
        Player1VsPlayer2,
        Player2VsPlayer1
    }
}
