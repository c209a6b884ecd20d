/*
 * Declares the handler signatures for the viewer control's events, one delegate per event, each
 * pairing the raising object with an argument type named to match it. Nothing here holds state or
 * runs logic: a subscriber writes a method with the matching parameter list and attaches it, and
 * raising the event invokes every attached method in the order they were attached. Because every
 * delegate returns void, a handler can only answer the raiser through the argument object or
 * through side effects.
 */
namespace AxFoxitPDFSDKProLib {
    using System.Windows.Forms;
    using System.Security.Permissions;
    
    
    /// <summary>
    /// Every delegate follows this same shape, so a lambda written as (sender, e) =&gt; ...
    /// converts to any of them, with e typed by the delegate it is assigned to.
    /// </summary>
    public delegate void _DFoxitPDFSDKEvents_OnFetchAsyncFileDataEventHandler(object sender, _DFoxitPDFSDKEvents_OnFetchAsyncFileDataEvent e);
    
    public delegate void _DFoxitPDFSDKEvents_OnFilePathInvalidateEventHandler(object sender, _DFoxitPDFSDKEvents_OnFilePathInvalidateEvent e);
    
    public delegate void _DFoxitPDFSDKEvents_OnFormFieldClickEventHandler(object sender, _DFoxitPDFSDKEvents_OnFormFieldClickEvent e);
    
    /// <summary>
    /// Key-down and key-up are separate delegate types with separate argument types, so a handler
    /// built for one cannot be attached to the other even though their shapes look alike.
    /// </summary>
    public delegate void _DFoxitPDFSDKEvents_OnFormFieldKeyDownEventHandler(object sender, _DFoxitPDFSDKEvents_OnFormFieldKeyDownEvent e);
    
    public delegate void _DFoxitPDFSDKEvents_OnFormFieldKeyUpEventHandler(object sender, _DFoxitPDFSDKEvents_OnFormFieldKeyUpEvent e);
    
    public delegate void _DFoxitPDFSDKEvents_OnFormFieldKillFocusEventHandler(object sender, _DFoxitPDFSDKEvents_OnFormFieldKillFocusEvent e);
    
    public delegate void _DFoxitPDFSDKEvents_OnFormFieldModifiedEventHandler(object sender, _DFoxitPDFSDKEvents_OnFormFieldModifiedEvent e);
    
    public delegate void _DFoxitPDFSDKEvents_OnGetIconFilePathEventHandler(object sender, _DFoxitPDFSDKEvents_OnGetIconFilePathEvent e);
    
    public delegate void _DFoxitPDFSDKEvents_OnHyperLinkEventHandler(object sender, _DFoxitPDFSDKEvents_OnHyperLinkEvent e);
    
    /// <summary>
    /// These key delegates are distinct from the form-field key delegates above, so subscribing to
    /// one set does not deliver the other set's events.
    /// </summary>
    public delegate void _DFoxitPDFSDKEvents_OnKeyDownEventHandler(object sender, _DFoxitPDFSDKEvents_OnKeyDownEvent e);
    
    public delegate void _DFoxitPDFSDKEvents_OnKeyUpEventHandler(object sender, _DFoxitPDFSDKEvents_OnKeyUpEvent e);
    
    public delegate void _DFoxitPDFSDKEvents_OnKillFocusEventHandler(object sender, _DFoxitPDFSDKEvents_OnKillFocusEvent e);
    
    public delegate void _DFoxitPDFSDKEvents_OnMouseDownEventHandler(object sender, _DFoxitPDFSDKEvents_OnMouseDownEvent e);
    
    public delegate void _DFoxitPDFSDKEvents_OnMouseMoveEventHandler(object sender, _DFoxitPDFSDKEvents_OnMouseMoveEvent e);
    
    public delegate void _DFoxitPDFSDKEvents_OnMouseUpEventHandler(object sender, _DFoxitPDFSDKEvents_OnMouseUpEvent e);
    
    /// <summary>
    /// Open-document and open-file use different argument types, so code reacting to both needs two
    /// handlers or two lambdas.
    /// </summary>
    public delegate void _DFoxitPDFSDKEvents_OnOpenDocumentEventHandler(object sender, _DFoxitPDFSDKEvents_OnOpenDocumentEvent e);
    
    public delegate void _DFoxitPDFSDKEvents_OnOpenFileEventHandler(object sender, _DFoxitPDFSDKEvents_OnOpenFileEvent e);
    
    public delegate void _DFoxitPDFSDKEvents_OnOpenPasswordEventHandler(object sender, _DFoxitPDFSDKEvents_OnOpenPasswordEvent e);
    
    public delegate void _DFoxitPDFSDKEvents_OnPagesContextMenuIndexEventHandler(object sender, _DFoxitPDFSDKEvents_OnPagesContextMenuIndexEvent e);
    
    public delegate void _DFoxitPDFSDKEvents_OnRButtonClickEventHandler(object sender, _DFoxitPDFSDKEvents_OnRButtonClickEvent e);
    
    /// <summary>
    /// The plain and Ex right-click delegates are unrelated types, so changing which event is
    /// subscribed also means changing the handler's second parameter type.
    /// </summary>
    public delegate void _DFoxitPDFSDKEvents_OnRButtonClickExEventHandler(object sender, _DFoxitPDFSDKEvents_OnRButtonClickExEvent e);
    
    public delegate void _DFoxitPDFSDKEvents_OnSearchProgressEventHandler(object sender, _DFoxitPDFSDKEvents_OnSearchProgressEvent e);
    
    public delegate void _DFoxitPDFSDKEvents_OnSetFocusEventHandler(object sender, _DFoxitPDFSDKEvents_OnSetFocusEvent e);
    
    /// <summary>
    /// The signing, verifying and signature delegates each carry their own argument type, so a
    /// change to one of those types only affects handlers of that event.
    /// </summary>
    public delegate void _DFoxitPDFSDKEvents_OnSetSignatureInfoEventHandler(object sender, _DFoxitPDFSDKEvents_OnSetSignatureInfoEvent e);
    
    public delegate void _DFoxitPDFSDKEvents_OnShowSavePromptEventHandler(object sender, _DFoxitPDFSDKEvents_OnShowSavePromptEvent e);
    
    public delegate void _DFoxitPDFSDKEvents_OnShowSignaturePropertyDialogEventHandler(object sender, _DFoxitPDFSDKEvents_OnShowSignaturePropertyDialogEvent e);
    
    public delegate void _DFoxitPDFSDKEvents_OnSigContextMenuIndexEventHandler(object sender, _DFoxitPDFSDKEvents_OnSigContextMenuIndexEvent e);
    
    public delegate void _DFoxitPDFSDKEvents_OnSigningEventHandler(object sender, _DFoxitPDFSDKEvents_OnSigningEvent e);
    
    public delegate void _DFoxitPDFSDKEvents_OnTextHyperLinkEventHandler(object sender, _DFoxitPDFSDKEvents_OnTextHyperLinkEvent e);
    
    public delegate void _DFoxitPDFSDKEvents_OnUploadFinishEventHandler(object sender, _DFoxitPDFSDKEvents_OnUploadFinishEvent e);
    
    public delegate void _DFoxitPDFSDKEvents_OnVerifyingEventHandler(object sender, _DFoxitPDFSDKEvents_OnVerifyingEvent e);
}
