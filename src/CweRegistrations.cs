/*
 * Keeps one Lync application registration per queue URI, each with its own generated app id and an
 * extensibility window URL on the configured server. CheckQueueMemberships diffs the server's
 * queue list against AppSettings.QueueUris, registers added sip: URIs, unregisters dropped ones,
 * and then stores the new list as the baseline. OnChimeUrlChanged clears everything and rebuilds,
 * because the window URLs embed the server address. ConversationHandler reads the app ids through
 * GetAppIdFor.
 */
using Microsoft.Lync.Model;
using Microsoft.Lync.Model.Extensibility;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using AgentTranslate;
using log4net;
using System;
using System.Timers;


namespace AgentTranslate
{
    internal static class CweRegistrations
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Keyed by lower-cased queue URI; Item1 is the braced GUID app id and Item2 is the live
        /// registration.
        /// </summary>
        private static readonly ConcurrentDictionary<string, Tuple<string, ApplicationRegistration>> Registrations = new ConcurrentDictionary<string, Tuple<string, ApplicationRegistration>>();

        public static void OnChimeUrlChanged()
        {
            if (AgentExtensionApp.LyncClient != null)
            {
                ClearRegistrations();
                // The null arguments are fine because the method never reads its parameters, which
                // match a timer's Elapsed signature.
                CheckQueueMemberships(null, null);
            }
        }

        public static void CheckQueueMemberships(object sender, ElapsedEventArgs e)
        {
            // A null list leaves both the registrations and QueueUris untouched until the next
            // check.
            var queues = AgentExtensionApp.GetQueueUrisFromServer();
            if (queues == null)
                return;
            // Both differences use the default case-sensitive comparer, so a URI whose case
            // changed appears as both added and removed. For example, old {"sip:a@d"} and new
            // {"sip:a@d", "sip:b@d"} give added {"sip:b@d"} and removed {}.
            var added = queues.Except(AppSettings.QueueUris);
            var removed = AppSettings.QueueUris.Except(queues);

            foreach (var queueUri in added.Where(s => s.StartsWith("sip:", StringComparison.InvariantCultureIgnoreCase)))
            {
                CreateQueueAppRegistration(queueUri);
            }

            foreach (var uri in removed)
            {
                try
                {
                    Tuple<string, ApplicationRegistration> tuple;
                    // The key is lower-cased the same way as in CreateQueueAppRegistration; the
                    // tuple is null when no registration exists for the URI.
                    Registrations.TryRemove(uri.ToLowerInvariant(), out tuple);
                    if (tuple != null)
                        tuple.Item2.RemoveRegistration();
                }
                catch (Exception ex)
                {
                    Log.Error("Exception in " + ex.TargetSite.Name, ex);
                }
            }
            // Non-sip URIs are stored here too, even though none was registered for them.
            AppSettings.QueueUris = queues;
        }

        public static string GetAppIdFor(string uri)
        {
            // Throws KeyNotFoundException when the URI has no registration.
            return Registrations[uri.ToLowerInvariant()].Item1;
        }


        public static void ClearRegistrations()
        {
            Log.Debug("Removing Registrations");
            // RemoveRegistration is attempted only while signed in, but the dictionary and
            // QueueUris are cleared either way. The next check therefore treats every server URI
            // as added.
            if (AgentExtensionApp.LyncClient?.State == ClientState.SignedIn)
            {
                foreach (var registration in Registrations)
                {
                    try
                    {
                        Log.DebugFormat("Removing registration {0} for {1}", registration.Value.Item1, registration.Key);
                        registration.Value.Item2.RemoveRegistration();
                    }
                    catch (Exception e)
                    {
                        Log.Error("Exception in " + e.TargetSite.Name, e);
                    }
                }
            }
            Registrations.Clear();
            AppSettings.QueueUris.Clear();
        }

        private static void CreateQueueAppRegistration(string uri)
        {
            try
            {
                // This produces an upper-case GUID in braces, in the form
                // "{XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX}".
                var guid = '{' + Guid.NewGuid().ToString().ToUpperInvariant() + '}';

                Log.Info($"Creating extensibility window {guid} for {uri.Split('@')[0]}");

                // The registration name is the part before '@', so "sip:sales@domain" gives
                // "sip:sales".
                var applicationRegistration = AgentExtensionApp.LyncClient.CreateApplicationRegistration(guid, uri.Split('@')[0]);

                applicationRegistration.SetExtensibilityWindowProperties(
                    $"{AppSettings.ChimeServer}/session/QueueSession/{uri}",
                    $"{AppSettings.ChimeServer}/session/QueueSession/{uri}",
                    AppSettings.CweSize);

                applicationRegistration.AddRegistration();

                // If any earlier step throws, nothing is stored. Because the URI still goes into
                // QueueUris, later checks do not list it as added again.
                Registrations[uri.ToLowerInvariant()] = new Tuple<string, ApplicationRegistration>(guid, applicationRegistration);
            }
            catch (Exception e)
            {
                Log.Error("Exception in " + e.TargetSite.Name, e);
            }
        }
    }
}
