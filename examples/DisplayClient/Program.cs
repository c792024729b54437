// Example: connects to the display server as a user, sends each TAG=VALUE argument as a
// property and prints what the server hands on, until Enter is pressed.
// Usage: DisplayClient.exe NAME [TAG=VALUE ...] [--server net.tcp://HOST:PORT/MPDisplayService]
using System;
using System.Collections.Generic;
using System.ServiceModel;
using MPDisplay.API;

namespace DisplayClient
{
    /// <summary>
    /// Callbacks run on WCF's own threads instead of a synchronization context, so they print while
    /// Main waits in ReadLine.
    /// </summary>
    [CallbackBehavior(UseSynchronizationContext = false)]
    public class Printer : IMessageCallback
    {
        public void ReceiveMPPropertyMessage(MPProperty property) { Console.WriteLine("Property " + property.Tag + " = " + property.Value); }
        /// <summary>
        /// A list with null Items prints with nothing after the colon.
        /// </summary>
        public void ReceiveMPGUIListMessage(MPGUIList property) { Console.WriteLine("List " + property.ListType + ": " + string.Join(", ", property.Items ?? new string[0])); }
        public void ReceiveMPMultiMessage(MPMultiMessage property) { Console.WriteLine("Multi message " + property.MessageType + " " + property.VisibleType + ": " + property.Value); }
        public void ReceiveMPDisplayMessage(MPMessage message) { Console.WriteLine("Display message " + message.MessageType + " " + message.ActionType + ": " + message.Value); }
        public void UserConnected(MPDisplayUser user) { Console.WriteLine("Connected: " + user.Name); }
        public void UserDisconneted(MPDisplayUser user) { Console.WriteLine("Disconnected: " + user.Name); }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            string _server = "net.tcp://127.0.0.1:44444/MPDisplayService";
            List<string> _rest = new List<string>(args);
            // The --server pair may stand anywhere and is taken out before NAME is read, so both
            // bob --server X and --server X bob name bob; a --server with nothing after it stays
            // in the list and counts as a name or a pair.
            int _at = _rest.IndexOf("--server");
            if (_at >= 0 && _at + 1 < _rest.Count)
            {
                _server = _rest[_at + 1];
                _rest.RemoveRange(_at, 2);
            }
            if (_rest.Count == 0)
            {
                Console.WriteLine("Usage: DisplayClient.exe NAME [TAG=VALUE ...] [--server ADDRESS]");
                return;
            }

            MessageClient _client = new MessageClient(new InstanceContext(new Printer()), new NetTcpBinding(SecurityMode.None), new EndpointAddress(_server));
            // The users Connect returns are printed before any property is sent.
            foreach (MPDisplayUser _user in _client.Connect(new MPDisplayUser { Name = _rest[0] }))
                Console.WriteLine("User: " + _user.Name);
            foreach (string _pair in _rest.GetRange(1, _rest.Count - 1))
            {
                // Splitting at the first = only keeps any later ones in the value: a=b=c sends tag
                // a with value b=c, and an argument with no = sends an empty value.
                string[] _parts = _pair.Split(new[] { '=' }, 2);
                _client.SendMPProperty(new MPProperty { Tag = _parts[0], Value = _parts.Length > 1 ? _parts[1] : "" });
            }
            Console.WriteLine("Press Enter to disconnect");
            Console.ReadLine();
            _client.Disconnect();
            // Disconnect has ended the session; Mono never completes Close after it, so the channel is aborted.
            _client.Abort();
        }
    }
}
