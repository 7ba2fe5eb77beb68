/*
 * Contracts for a closable popup with settable button texts, and a retry action.
 */
namespace ValleZo.Summoner.Model
{
    public interface IPopView
    {
        void Close();
        void SetConfirmText(string text);
        void SetCancelText(string text);
    }
    public interface IRetryHandler
    {
        void Retry();
    }
}
