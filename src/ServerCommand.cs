/*
 * Declares the named data-set contract and a command object that pairs a Commands value with its
 * query text.
 */
namespace DraneVio.Network
{
    public interface IDataSet
    {
        string Name { get; }
    }

    public enum Commands
    {
        REMOVE
    }

    public class ServerCommand
    {
        public Commands             command;
        public string               query;

        /// <summary>
        /// Both values are stored exactly as passed.
        /// </summary>
        public ServerCommand(Commands command, string query)
        {
            this.command    = command;
            this.query      = query;
        }
    }
}
