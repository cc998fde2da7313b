// Stand-in for the Lync/Skype for Business client SDK (Microsoft.Lync.Model and Microsoft.Lync.Controls):
// conversation windows, extensibility window registrations and the contact list control (see LyncClient.cs).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.Lync.Model.Extensibility
{
    public enum ConversationWindowExtensionSize { Small, Medium, Large }

    public enum ConversationWindowState { Initialized, Shown, Closed }

    public class ConversationWindowStateChangedEventArgs : EventArgs
    {
        public ConversationWindowState OldState { get; internal set; }
        public ConversationWindowState NewState { get; internal set; }
    }

    public class Automation
    {
        internal Automation() { }

        public ConversationWindow GetConversationWindow(Conversation.Conversation conversation)
        {
            return conversation.Window;
        }
    }

    public class ConversationWindow
    {
        private readonly LyncClient _client;
        private readonly Conversation.Conversation _conversation;

        internal ConversationWindow(LyncClient client, Conversation.Conversation conversation)
        {
            _client = client;
            _conversation = conversation;
            Handle = new IntPtr(0x1000 + conversation.Number);
        }

        public event EventHandler<ConversationWindowStateChangedEventArgs> StateChanged;

        public IntPtr Handle { get; private set; }
        public ConversationWindowState State { get; private set; }

        public void Close()
        {
            LyncClient.Print("window " + _conversation.Number + " closed");
            ChangeState(ConversationWindowState.Closed);
        }

        public IAsyncResult BeginOpenExtensibilityWindow(string applicationId, AsyncCallback callback, object state)
        {
            var opened = new TaskCompletionSource<bool>(state);
            if (_client.Registered.Contains(applicationId))
            {
                LyncClient.Print("extensibility window " + applicationId + " opened in " + _conversation.Number);
                opened.SetResult(true);
            }
            else
                opened.SetException(new ArgumentException("no application registered as " + applicationId));
            callback?.Invoke(opened.Task);
            return opened.Task;
        }

        public void EndOpenExtensibilityWindow(IAsyncResult result)
        {
            ((Task<bool>)result).Wait();
        }

        internal void ChangeState(ConversationWindowState newState)
        {
            var args = new ConversationWindowStateChangedEventArgs { OldState = State, NewState = newState };
            State = newState;
            StateChanged?.Invoke(this, args);
        }
    }

    public class ApplicationRegistration
    {
        private readonly LyncClient _client;
        private readonly string _appId;
        private readonly string _name;
        private string _url;
        private ConversationWindowExtensionSize _size;

        internal ApplicationRegistration(LyncClient client, string appId, string name)
        {
            _client = client;
            _appId = appId;
            _name = name;
        }

        /// <summary>
        /// The stub ignores externalUrl and keeps only the internal URL and size, which
        /// AddRegistration prints; the SDK's registration keeps both URLs.
        /// </summary>
        public void SetExtensibilityWindowProperties(string internalUrl, string externalUrl, ConversationWindowExtensionSize size)
        {
            _url = internalUrl;
            _size = size;
        }

        public void AddRegistration()
        {
            _client.Registered.Add(_appId);
            LyncClient.Print("registered " + _appId + " " + _name + " " + _url + " " + _size);
        }

        public void RemoveRegistration()
        {
            _client.Registered.Remove(_appId);
            LyncClient.Print("unregistered " + _appId);
        }
    }
}

namespace Microsoft.Lync.Controls
{
    public class CustomContactList : System.Windows.UIElement
    {
        public CustomContactList()
        {
            Items = new List<CustomContactListItem>();
        }

        public IList<CustomContactListItem> Items { get; private set; }
    }

    public class CustomContactListItem
    {
        public string Source { get; set; }
    }
}
