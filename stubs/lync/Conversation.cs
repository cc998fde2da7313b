// Stand-in for the Lync/Skype for Business client SDK (Microsoft.Lync.Model): conversations, their
// participants and instant messages (see LyncClient.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Lync.Model.Extensibility;

namespace Microsoft.Lync.Model.Conversation
{
    public enum ConversationState { Inactive, Active, Terminated }

    public enum ConversationProperty { Subject, InvitedById }

    public enum ModalityTypes { InstantMessage }

    public class ConversationManagerEventArgs : EventArgs
    {
        public Conversation Conversation { get; internal set; }
    }

    public class ConversationManager
    {
        private readonly LyncClient _client;
        private readonly List<Conversation> _conversations = new List<Conversation>();

        internal ConversationManager(LyncClient client) { _client = client; }

        public event EventHandler<ConversationManagerEventArgs> ConversationAdded;
        public event EventHandler<ConversationManagerEventArgs> ConversationRemoved;

        public IList<Conversation> Conversations
        {
            get { lock (_conversations) return _conversations.ToList(); }
        }

        internal void Add(Conversation conversation)
        {
            lock (_conversations) _conversations.Add(conversation);
            conversation.Manager = this;
            conversation.Window = new ConversationWindow(_client, conversation);
            ConversationAdded?.Invoke(_client, new ConversationManagerEventArgs { Conversation = conversation });
        }

        internal void Remove(Conversation conversation)
        {
            lock (_conversations) _conversations.Remove(conversation);
            ConversationRemoved?.Invoke(_client, new ConversationManagerEventArgs { Conversation = conversation });
        }
    }

    public class Conversation
    {
        internal Conversation(int number, Contact self, IEnumerable<string> others, string inviter, string subject)
        {
            Number = number;
            State = ConversationState.Active;
            Participants = new[] { new Participant(this, self, true) }
                .Concat(others.Select(uri => new Participant(this, new Contact(uri), false))).ToList();
            Properties = new Dictionary<ConversationProperty, object>
            {
                { ConversationProperty.Subject, subject },
                { ConversationProperty.InvitedById, new Contact(inviter) }
            };
            Modalities = new Dictionary<ModalityTypes, Modality>
            {
                { ModalityTypes.InstantMessage, new InstantMessageModality(this, null) }
            };
        }

        internal int Number { get; private set; }
        internal ConversationManager Manager { get; set; }
        internal ConversationWindow Window { get; set; }

        public ConversationState State { get; private set; }
        public IList<Participant> Participants { get; private set; }
        public IDictionary<ConversationProperty, object> Properties { get; private set; }
        public IDictionary<ModalityTypes, Modality> Modalities { get; private set; }

        public void End()
        {
            if (State == ConversationState.Terminated)
                return;
            State = ConversationState.Terminated;
            LyncClient.Print("ended " + Number);
            Manager.Remove(this);
        }
    }

    public class Participant
    {
        internal Participant(Conversation conversation, Contact contact, bool isSelf)
        {
            Contact = contact;
            IsSelf = isSelf;
            Modalities = new Dictionary<ModalityTypes, Modality>
            {
                { ModalityTypes.InstantMessage, new InstantMessageModality(conversation, this) }
            };
        }

        public Contact Contact { get; private set; }
        public bool IsSelf { get; private set; }
        public IDictionary<ModalityTypes, Modality> Modalities { get; private set; }
    }

    public class Modality
    {
    }

    public class MessageSentEventArgs : EventArgs
    {
        public string Text { get; internal set; }
    }

    /// <summary>
    /// A conversation's modality accepts and sends; a participant's raises the messages that participant sends.
    /// </summary>
    public class InstantMessageModality : Modality
    {
        private readonly Conversation _conversation;
        private readonly Participant _participant;

        internal InstantMessageModality(Conversation conversation, Participant participant)
        {
            _conversation = conversation;
            _participant = participant;
        }

        public event EventHandler<MessageSentEventArgs> InstantMessageReceived;

        /// <summary>
        /// Accept here only prints a line and changes no state, unlike the SDK's Accept, which
        /// takes the modality into the conversation.
        /// </summary>
        public void Accept()
        {
            LyncClient.Print("accepted " + _conversation.Number);
        }

        /// <summary>
        /// This stub completes at once and calls the callback on the caller's thread before
        /// returning, unlike the SDK, which sends the message asynchronously.
        /// </summary>
        public IAsyncResult BeginSendMessage(string message, AsyncCallback callback, object state)
        {
            if (_conversation.State == ConversationState.Terminated)
                throw new InvalidOperationException("conversation " + _conversation.Number + " has ended");
            LyncClient.Print("sent " + _conversation.Number + ": " + message);
            var sent = new TaskCompletionSource<bool>(state);
            sent.SetResult(true);
            callback?.Invoke(sent.Task);
            return sent.Task;
        }

        public void EndSendMessage(IAsyncResult result)
        {
            ((Task<bool>)result).Wait();
        }

        internal void Receive(string text)
        {
            InstantMessageReceived?.Invoke(_participant, new MessageSentEventArgs { Text = text });
        }
    }
}
