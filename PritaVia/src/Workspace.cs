using System;
using System.Collections;
using System.Windows.Forms;

namespace PritaVia
{
    /// <summary>
    /// This class is used as a shared object space.
    /// The Observer design pattern is implemented in this class
    /// </summary>
    public class Workspace
    {
        #region Delegates
        public delegate void SendMessage(object sender, Utilites.MessageArgs args);
        public delegate void SendDialogBoxMessage(object sender, Utilites.DialogBoxArgs args);
        #endregion

        /// <summary>
        /// Static, so every caller in the process shares one list; ArrayList accepts any object
        /// type and duplicates.
        /// </summary>
        private static ArrayList selectedHMList = new ArrayList();

        #region Events
        /// <summary>
        /// Message event
        /// </summary>
        public static event SendMessage Message;
        /// <summary>
        /// Sends a message to the registered classes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public static void OnSendMessage(object sender, Utilites.MessageArgs args)
        {
            // Fire the event.  
            // Registered users of the event
            // will be notified by the runtime.
            if (Message != null)
            {
                // Handlers always receive null as the sender; the sender argument passed in is
                // ignored, so listeners cannot tell who raised the message.
                Message(null, args);
            }
        }
        /// <summary>
        /// DialogBoxMessage event
        /// </summary>
        public static event SendDialogBoxMessage DialogBoxMessage;
        /// <summary>
        /// DialogBoxMessage allows for definition that invokes both an event and a dialog box and returns a value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static Object OnSendDialogBoxMessage(object sender, Utilites.DialogBoxArgs args)
        {
            // Fire the event.  
            // Registered users of the event
            // will be notified by the runtime.
            if (DialogBoxMessage != null)
            {
                // Handlers run synchronously before this returns, and any result they place in
                // args stays there; this method itself always returns null.
                DialogBoxMessage(null, args);
            }
            //return the result.
            return null;
        }
        #endregion

        #region Add/Remove Members
        /// <summary>
        /// Selected HM shouldn't be changed after usage by the current user
        /// Because it will effect all other class instances using the same 
        /// variable
        /// </summary>
        public static ArrayList SelectedHMList
        {
            get { return selectedHMList; }
            // Replacing the list swaps it for all users at once; code holding the old reference
            // keeps editing the old list.
            set { selectedHMList = value; }
        }
        /// <summary>
        /// Adds a member to the collection
        /// </summary>
        /// <param name="obj"></param>
        public static void Add(Object obj)
        {
            selectedHMList.Add(obj);
        }
        /// <summary>
        /// Removes a member from the collection
        /// </summary>
        /// <param name="obj"></param>
        public static void Remove(Object obj)
        {
            // Removes only the first equal entry; removing an absent object does nothing.
            selectedHMList.Remove(obj);
        }
        #endregion
    }
}
