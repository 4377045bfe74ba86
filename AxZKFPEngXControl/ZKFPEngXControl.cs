using System;
using AxHost=System.Windows.Forms.AxHost;

namespace AxZKFPEngXControl
{
    /// <summary>
    ///Event data that is passed to the client
    ///</summary>
    public class IZKFPEngXEvents_OnEnrollToFileEvent
    {
        /// <summary>
        /// Only OnImageReceived reads its event object back after raising it. A handler that
        /// changes this field has no effect on the control.
        /// </summary>
        public Boolean actionResult;

        public IZKFPEngXEvents_OnEnrollToFileEvent(Boolean actionResult)
        {
            this.actionResult = actionResult;
        }
    }

    /// <summary>
    ///Event data that is passed to the client
    ///</summary>
    public class IZKFPEngXEvents_OnCaptureToFileEvent
    {
        public Boolean actionResult;

        public IZKFPEngXEvents_OnCaptureToFileEvent(Boolean actionResult)
        {
            this.actionResult = actionResult;
        }
    }

    /// <summary>
    ///Event data that is passed to the client
    ///</summary>
    public class IZKFPEngXEvents_OnCaptureEvent
    {
        public Boolean actionResult;

        /// <summary>
        /// The template is handed through exactly as the control delivered it; its runtime type is
        /// whatever the COM callback supplies.
        /// </summary>
        public Object aTemplate;

        public IZKFPEngXEvents_OnCaptureEvent(Boolean actionResult, Object aTemplate)
        {
            this.actionResult = actionResult;
            this.aTemplate = aTemplate;
        }
    }

    /// <summary>
    ///Event data that is passed to the client
    ///</summary>
    public class IZKFPEngXEvents_OnEnrollEvent
    {
        public Boolean actionResult;

        public Object aTemplate;

        public IZKFPEngXEvents_OnEnrollEvent(Boolean actionResult, Object aTemplate)
        {
            this.actionResult = actionResult;
            this.aTemplate = aTemplate;
        }
    }

    /// <summary>
    ///Event data that is passed to the client
    ///</summary>
    public class IZKFPEngXEvents_OnImageReceivedEvent
    {
        /// <summary>
        /// Handlers may overwrite this field; OnImageReceived hands the final value back to the
        /// control.
        /// </summary>
        public Boolean aImageValid;

        public IZKFPEngXEvents_OnImageReceivedEvent(Boolean aImageValid)
        {
            this.aImageValid = aImageValid;
        }
    }

    /// <summary>
    ///Event data that is passed to the client
    ///</summary>
    public class IZKFPEngXEvents_OnFeatureInfoEvent
    {
        /// <summary>
        /// The quality value is passed through unchanged; no range is enforced here.
        /// </summary>
        public Int32 aQuality;

        public IZKFPEngXEvents_OnFeatureInfoEvent(Int32 aQuality)
        {
            this.aQuality = aQuality;
        }
    }

    /// <summary>
    ///Handler for an event that is passed to the client
    ///</summary>
    public delegate void IZKFPEngXEvents_OnEnrollToFileEventHandler(object sender, IZKFPEngXEvents_OnEnrollToFileEvent e);

    /// <summary>
    ///Handler for an event that is passed to the client
    ///</summary>
    public delegate void IZKFPEngXEvents_OnCaptureToFileEventHandler(object sender, IZKFPEngXEvents_OnCaptureToFileEvent e);

    /// <summary>
    ///Handler for an event that is passed to the client
    ///</summary>
    public delegate void IZKFPEngXEvents_OnCaptureEventHandler(object sender, IZKFPEngXEvents_OnCaptureEvent e);

    /// <summary>
    ///Handler for an event that is passed to the client
    ///</summary>
    public delegate void IZKFPEngXEvents_OnEnrollEventHandler(object sender, IZKFPEngXEvents_OnEnrollEvent e);

    /// <summary>
    ///Handler for an event that is passed to the client
    ///</summary>
    public delegate void IZKFPEngXEvents_OnImageReceivedEventHandler(object sender, IZKFPEngXEvents_OnImageReceivedEvent e);

    /// <summary>
    ///Handler for an event that is passed to the client
    ///</summary>
    public delegate void IZKFPEngXEvents_OnFeatureInfoEventHandler(object sender, IZKFPEngXEvents_OnFeatureInfoEvent e);

    /// <summary>
    ///AxZKFPEngXEventMulticaster handles the event multicast implementation
    ///of the ActiveX control
    ///</summary>
    public class AxZKFPEngXEventMulticaster : ZKFPEngXControl.IZKFPEngXEvents
    {
        /// <summary>
        ///The AxZKFPEngX that this event multicaster is for.
        ///</summary>
        private AxZKFPEngX parent;

        /// <summary>
        /// Every callback dereferences parent, so a null parent makes each event throw
        /// NullReferenceException back into the COM caller.
        /// </summary>
        public AxZKFPEngXEventMulticaster(AxZKFPEngX parent)
        {
            this.parent = parent;
        }

        /// <summary>
        ///Called when [on finger leaving].
        ///</summary>
        public virtual void OnFingerLeaving()
        {
            // A fresh EventArgs is created per callback even though it carries no data.
            System.EventArgs tempEvent = new System.EventArgs();
            // The sender is the parent control, not this multicaster, so handlers see the same
            // object they subscribed on.
            this.parent.RaiseOnOnFingerLeaving(this.parent, tempEvent);
        }

        /// <summary>
        ///Called when [on finger touching].
        ///</summary>
        public virtual void OnFingerTouching()
        {
            System.EventArgs tempEvent = new System.EventArgs();
            this.parent.RaiseOnOnFingerTouching(this.parent, tempEvent);
        }

        /// <summary>
        ///Called when [on enroll to file].
        ///</summary>
        public virtual void OnEnrollToFile(bool actionResult)
        {
            IZKFPEngXEvents_OnEnrollToFileEvent tempEvent = new IZKFPEngXEvents_OnEnrollToFileEvent(actionResult);
            this.parent.RaiseOnOnEnrollToFile(this.parent, tempEvent);
        }

        /// <summary>
        ///Called when [on capture to file].
        ///</summary>
        public virtual void OnCaptureToFile(bool actionResult)
        {
            IZKFPEngXEvents_OnCaptureToFileEvent tempEvent = new IZKFPEngXEvents_OnCaptureToFileEvent(actionResult);
            this.parent.RaiseOnOnCaptureToFile(this.parent, tempEvent);
        }

        /// <summary>
        ///Called when [on capture].
        ///</summary>
        public virtual void OnCapture(bool actionResult, object aTemplate)
        {
            IZKFPEngXEvents_OnCaptureEvent tempEvent = new IZKFPEngXEvents_OnCaptureEvent(actionResult, aTemplate);
            this.parent.RaiseOnOnCapture(this.parent, tempEvent);
        }

        /// <summary>
        ///Called when [on enroll].
        ///</summary>
        public virtual void OnEnroll(bool actionResult, object aTemplate)
        {
            IZKFPEngXEvents_OnEnrollEvent tempEvent = new IZKFPEngXEvents_OnEnrollEvent(actionResult, aTemplate);
            this.parent.RaiseOnOnEnroll(this.parent, tempEvent);
        }

        /// <summary>
        ///Called when [on image received].
        ///</summary>
        public virtual void OnImageReceived(ref bool aImageValid)
        {
            // The incoming ref value seeds the event object, so handlers see the control's own
            // verdict before they decide.
            IZKFPEngXEvents_OnImageReceivedEvent tempEvent = new IZKFPEngXEvents_OnImageReceivedEvent(aImageValid);
            this.parent.RaiseOnOnImageReceived(this.parent, tempEvent);
            // Copying the field back is what makes aImageValid a two-way value: a handler that
            // changes it on the event object changes what the ActiveX control receives through the
            // ref parameter. Without this line, handler changes would be lost.
            aImageValid = tempEvent.aImageValid;
        }

        /// <summary>
        ///Called when [on feature info].
        ///</summary>
        public virtual void OnFeatureInfo(int aQuality)
        {
            // Changes a handler makes to aQuality are not returned to the control, since the
            // parameter is by value.
            IZKFPEngXEvents_OnFeatureInfoEvent tempEvent = new IZKFPEngXEvents_OnFeatureInfoEvent(aQuality);
            this.parent.RaiseOnOnFeatureInfo(this.parent, tempEvent);
        }
    }
}
