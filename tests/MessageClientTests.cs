/*
 * Runs the MessageClient proxy against a DisplayService hosted in the test process on a free
 * loopback port. A static Alice connects once for the whole run and records her callbacks. xUnit
 * makes a new instance per test, so each test gets a fresh, unconnected Bob who connects and
 * sends, and the test then reads what the server handed on from Alice's Recorder. Tests in one
 * class run one at a time, and the shared Alice relies on that.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading.Tasks;
using DisplayServer;
using MPDisplay.API;
using Xunit;

namespace MPDisplay.Tests
{
    [CallbackBehavior(UseSynchronizationContext = false)]
    public class Recorder : IMessageCallback
    {
        /// <summary>
        /// Callbacks arrive on WCF threads while the test thread waits in Next, so they meet in a
        /// blocking queue in arrival order.
        /// </summary>
        private readonly BlockingCollection<KeyValuePair<string, object>> _received = new BlockingCollection<KeyValuePair<string, object>>();

        public T Next<T>(string callback)
        {
            KeyValuePair<string, object> _item;
            // Items of other kinds are taken and dropped, and each take waits up to 10 seconds
            // afresh.
            while (_received.TryTake(out _item, 10000))
                if (_item.Key == callback)
                    return (T)_item.Value;
            throw new TimeoutException(callback);
        }

        public void ReceiveMPPropertyMessage(MPProperty property) { _received.Add(new KeyValuePair<string, object>("Property", property)); }
        public void ReceiveMPGUIListMessage(MPGUIList property) { _received.Add(new KeyValuePair<string, object>("GUIList", property)); }
        public void ReceiveMPMultiMessage(MPMultiMessage property) { _received.Add(new KeyValuePair<string, object>("Multi", property)); }
        public void ReceiveMPDisplayMessage(MPMessage message) { _received.Add(new KeyValuePair<string, object>("Display", message)); }
        public void UserConnected(MPDisplayUser user) { _received.Add(new KeyValuePair<string, object>("Connected", user)); }
        public void UserDisconneted(MPDisplayUser user) { _received.Add(new KeyValuePair<string, object>("Disconnected", user)); }
    }

    public class MessageClientTests : IDisposable
    {
        /// <summary>
        /// Static fields initialize in textual order, so the address exists before the server opens
        /// on it, and both exist before Alice connects.
        /// </summary>
        private static readonly string Address = "net.tcp://127.0.0.1:" + FreePort() + "/MPDisplayService";
        private static readonly ServiceHost Server = DisplayService.Host(Address);
        // Alice stays connected for the whole run: Mono's server stops accepting connections when a
        // client's channel is aborted before the server has taken its Disconnect.
        private static readonly Recorder _aliceCalls = new Recorder();
        private static readonly MessageClient _alice = Connected(Open(_aliceCalls), "alice");

        private readonly Recorder _bobCalls = new Recorder();
        private readonly MessageClient _bob;
        /// <summary>
        /// Tells Dispose whether Bob joined, and so whether he must disconnect and be seen leaving
        /// by Alice.
        /// </summary>
        private bool _bobConnected;

        public MessageClientTests()
        {
            // Bob's proxy is opened but not connected; a test that never connects him, such as the
            // enum test, only aborts it.
            _bob = Open(_bobCalls);
        }

        private static int FreePort()
        {
            // Port 0 asks the system for an unused port; the listener is stopped so the server can
            // bind it.
            TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
            _listener.Start();
            int _port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            _listener.Stop();
            return _port;
        }

        private static MessageClient Open(Recorder calls)
        {
            return new MessageClient(new InstanceContext(calls), new NetTcpBinding(SecurityMode.None), new EndpointAddress(Address));
        }

        private static MessageClient Connected(MessageClient client, string name)
        {
            client.Connect(new MPDisplayUser { Name = name });
            return client;
        }

        private MPDisplayUser[] ConnectBob()
        {
            _bobConnected = true;
            return _bob.Connect(new MPDisplayUser { Name = "bob" });
        }

        public void Dispose()
        {
            // Mono never completes Close on a duplex channel, so Bob's channel is aborted once
            // Alice has seen him leave.
            if (_bobConnected)
            {
                _bob.Disconnect();
                // This wait also drops any callbacks the test left unread in Alice's queue, such
                // as Bob's Connected in the send tests, so the next test does not meet them.
                _aliceCalls.Next<MPDisplayUser>("Disconnected");
            }
            _bob.Abort();
        }

        [Fact]
        public void ConnectReturnsAllUsersAndTellsTheOthers()
        {
            MPDisplayUser[] _users = ConnectBob();

            // Sorting makes the check independent of the order in which the server lists sessions.
            Assert.Equal(new[] { "alice", "bob" }, _users.Select(u => u.Name).OrderBy(n => n));
            Assert.Equal("bob", _aliceCalls.Next<MPDisplayUser>("Connected").Name);
        }

        [Fact]
        public void ConnectAsyncRaisesConnectCompletedWithTheUsers()
        {
            TaskCompletionSource<ConnectCompletedEventArgs> _completed = new TaskCompletionSource<ConnectCompletedEventArgs>();
            _bob.ConnectCompleted += (s, e) => _completed.TrySetResult(e);
            // Set before the call so Dispose disconnects Bob, even though this test never waits
            // for Alice's Connected.
            _bobConnected = true;
            _bob.ConnectAsync(new MPDisplayUser { Name = "bob" });

            // Wait returns false after 10 seconds without a result, failing the test instead of
            // hanging it.
            Assert.True(_completed.Task.Wait(10000));
            Assert.Equal(new[] { "alice", "bob" }, _completed.Task.Result.Result.Select(u => u.Name).OrderBy(n => n));
        }

        [Fact]
        public void SendMPPropertyReachesTheOthers()
        {
            ConnectBob();
            _bob.SendMPProperty(new MPProperty { Tag = "#Play.Current.Title", Value = "Song" });

            MPProperty _received = _aliceCalls.Next<MPProperty>("Property");
            Assert.Equal("#Play.Current.Title", _received.Tag);
            Assert.Equal("Song", _received.Value);
        }

        [Fact]
        public void SendMPGUIListReachesTheOthers()
        {
            ConnectBob();
            _bob.SendMPGUIList(new MPGUIList { ListType = GUIListType.GUIMenu, Items = new[] { "Music", "TV" } });

            MPGUIList _received = _aliceCalls.Next<MPGUIList>("GUIList");
            Assert.Equal(GUIListType.GUIMenu, _received.ListType);
            Assert.Equal(new[] { "Music", "TV" }, _received.Items);
        }

        [Fact]
        public void SendMPMultiMessageReachesTheOthers()
        {
            ConnectBob();
            _bob.SendMPMultiMessage(new MPMultiMessage { MessageType = MultiMessageType.Visible, VisibleType = MPVisibleType.FocusedControl, Value = "50" });

            MPMultiMessage _received = _aliceCalls.Next<MPMultiMessage>("Multi");
            Assert.Equal(MultiMessageType.Visible, _received.MessageType);
            Assert.Equal(MPVisibleType.FocusedControl, _received.VisibleType);
            Assert.Equal("50", _received.Value);
        }

        [Fact]
        public void SendToMediaPortalReachesTheOthers()
        {
            ConnectBob();
            // The server hands SendToMediaPortal on as ReceiveMPDisplayMessage, so Alice records
            // it under Display.
            _bob.SendToMediaPortal(new MPMessage { MessageType = MPMessageType.Action, ActionType = MPActionType.MediaPortalAction, Value = "7" });

            MPMessage _received = _aliceCalls.Next<MPMessage>("Display");
            Assert.Equal(MPMessageType.Action, _received.MessageType);
            Assert.Equal(MPActionType.MediaPortalAction, _received.ActionType);
            Assert.Equal("7", _received.Value);
        }

        [Fact]
        public void DisconnectTellsTheOthers()
        {
            ConnectBob();
            // Cleared first so Dispose neither disconnects Bob again nor waits for a second
            // Disconnected; this test waits for it itself.
            _bobConnected = false;
            _bob.Disconnect();

            Assert.Equal("bob", _aliceCalls.Next<MPDisplayUser>("Disconnected").Name);
        }

        [Fact]
        public void EachPlaybackTypeHasItsOwnValue()
        {
            // Names that share a value print one name twice through ToString, so with A = 0 and B
            // = 0 the names A, B would not match.
            Assert.Equal(Enum.GetNames(typeof(PlaybackType)), Enum.GetValues(typeof(PlaybackType)).Cast<PlaybackType>().Select(t => t.ToString()));
        }
    }
}
