/*
 * Settings object that is persisted with Save and may expose browsable properties.
 */
namespace BradeBex.Interfaces.Poker
{
    public interface IOptions
    {
        bool HasBrowsableProperties { get; }
        void Save();
    }
}
