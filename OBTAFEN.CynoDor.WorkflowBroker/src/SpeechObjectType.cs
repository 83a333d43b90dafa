/*
 * Kind of speech data passed to RefreshSpeechData: auto-text or command.
 */
namespace OBTAFEN.CynoDor.WorkflowBroker
{
    public enum SpeechObjectType
    {
        AutoText = 0,
        Command = 1
    }
}
