// Stand-in for the Lync/Skype for Business client SDK (Microsoft.Lync.Model): the running client that the
// program attaches to, with only the members that the program calls. It plays a client signed in as
// sip:agent@example.com (or the URI in LYNC_SELF); while LYNC_OFFLINE is set no client is found. A person
// plays the other side on standard input, one command a line (see Command), and the client prints a line
// for each thing the program does to it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.Lync.Model.Conversation;
using Microsoft.Lync.Model.Extensibility;

namespace Microsoft.Lync.Model
{
    public enum ClientState { Invalid = -1, SignedOut = 1, SignedIn = 3 }

    public enum LyncClientCapabilityTypes { Invalid = -1, None = 0 }

    public class ClientNotFoundException : Exception
    {
        public ClientNotFoundException() : base("No Lync client is running") { }
    }

    public class ClientStateChangedEventArgs : EventArgs
    {
        public ClientState OldState { get; internal set; }
        public ClientState NewState { get; internal set; }
    }

    public class Contact
    {
        internal Contact(string uri) { Uri = uri; }
        public string Uri { get; private set; }
        public override string ToString() { return Uri; }
    }

    public class Self
    {
        public Contact Contact { get; internal set; }
    }

    public class LyncClient
    {
        private static LyncClient _client;
        private static readonly object Sync = new object();
        private static bool _reading;
        private int _lastConversation;
        internal readonly HashSet<string> Registered = new HashSet<string>();

        /// <summary>
        /// The stub ignores sideBySide and always hands back the one shared client; in the SDK,
        /// true asks for a side-by-side client instead of the running one.
        /// </summary>
        public static LyncClient GetClient(bool sideBySide)
        {
            if (Environment.GetEnvironmentVariable("LYNC_OFFLINE") != null)
                throw new ClientNotFoundException();
            lock (Sync)
            {
                if (_client == null)
                {
                    _client = new LyncClient();
                    if (!_reading)
                    {
                        _reading = true;
                        new Thread(() =>
                        {
                            string line;
                            while ((line = Console.In.ReadLine()) != null)
                            {
                                var client = _client;
                                if (client == null)
                                    Print("no client is running");
                                else
                                    client.Command(line);
                            }
                        }) { IsBackground = true, Name = "Lync stand-in input" }.Start();
                    }
                }
                return _client;
            }
        }

        private LyncClient()
        {
            Self = new Self { Contact = new Contact(Environment.GetEnvironmentVariable("LYNC_SELF") ?? "sip:agent@example.com") };
            State = ClientState.SignedIn;
            ConversationManager = new ConversationManager(this);
        }

        public event EventHandler ClientDisconnected;
        public event EventHandler<ClientStateChangedEventArgs> StateChanged;

        public ClientState State { get; private set; }
        /// <summary>
        /// The stub always gives None; the SDK reports the running client's capabilities.
        /// </summary>
        public LyncClientCapabilityTypes Capabilities { get { return LyncClientCapabilityTypes.None; } }
        public Self Self { get; private set; }
        public ConversationManager ConversationManager { get; private set; }

        public Automation GetAutomation()
        {
            return new Automation();
        }

        public ApplicationRegistration CreateApplicationRegistration(string appId, string appName)
        {
            return new ApplicationRegistration(this, appId, appName);
        }

        internal static void Print(string line)
        {
            Console.WriteLine(line);
        }

        /// <summary>
        /// The other side's command: chat &lt;inviter&gt; &lt;participants&gt; [subject], say &lt;uri&gt; &lt;text&gt;,
        /// end [N], signout, signin, quit (the client ends without notice: it turns Invalid, and the next
        /// GetClient finds a new client, signed in).
        /// </summary>
        public void Command(string line)
        {
            try
            {
                var words = line.Trim().Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                    return;
                switch (words[0])
                {
                    case "chat":
                        var subject = words.Length > 3 ? words[3] : "";
                        var conversation = new Conversation.Conversation(Interlocked.Increment(ref _lastConversation), Self.Contact,
                            words[2].Split(','), words[1], subject);
                        ConversationManager.Add(conversation);
                        Print("conversation " + conversation.Number + " added");
                        conversation.Window.ChangeState(ConversationWindowState.Shown);
                        break;
                    case "say":
                        var text = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries)[2];
                        var participant = ConversationManager.Conversations.Reverse()
                            .SelectMany(c => c.Participants).First(p => p.Contact.Uri == words[1]);
                        ((InstantMessageModality)participant.Modalities[ModalityTypes.InstantMessage]).Receive(text);
                        break;
                    case "end":
                        (words.Length > 1
                            ? ConversationManager.Conversations.First(c => c.Number == int.Parse(words[1]))
                            : ConversationManager.Conversations.Last()).End();
                        break;
                    case "signout":
                        Registered.Clear();
                        ChangeState(ClientState.SignedOut);
                        break;
                    case "signin":
                        ChangeState(ClientState.SignedIn);
                        break;
                    case "quit":
                        State = ClientState.Invalid;
                        lock (Sync) _client = null;
                        break;
                    default:
                        Print("unknown command: " + words[0]);
                        break;
                }
            }
            catch (Exception e)
            {
                Print("cannot do '" + line + "': " + e.Message);
            }
        }

        private void ChangeState(ClientState newState)
        {
            var args = new ClientStateChangedEventArgs { OldState = State, NewState = newState };
            State = newState;
            StateChanged?.Invoke(this, args);
        }
    }
}
