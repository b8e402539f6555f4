/*
 * Connects .NET delegates to the COM event source of a container object. Each subscription creates
 * a DocEvents_SinkHelper, advises it on a connection point that is looked up on the first add, and
 * stores the helper with its cookie in one list shared by all 21 event kinds. A removal finds the
 * first helper holding an equal delegate of that kind and unadvises it. When the list had only
 * that helper, the removal releases the connection point and resets both fields, so the next add
 * starts over. All add_ and remove_ methods lock on the instance. Dispose and the finalizer
 * unadvise whatever is left, and the explicit event accessors only forward to the add_ and remove_
 * methods.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
namespace Microsoft.Office.Interop.Excel
{
 internal sealed partial class DocEvents_EventProvider :  global::Microsoft.Office.Interop.Excel.DocEvents_Event , IDisposable
 {
  /// <summary>
  /// Cast from the constructor's argument and kept for the object's whole lifetime. Only Init uses
  /// it, each time the connection point has to be looked up again after a release.
  /// </summary>
  private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer ;
  /// <summary>
  /// Holds one DocEvents_SinkHelper per successful add, for every event kind, in the order added.
  /// It is null before the first add, and null again after the last helper is removed or teardown
  /// runs. The remove_ methods treat that null as "nothing subscribed".
  /// </summary>
  private global::System.Collections.ArrayList m_aEventSinkHelpers ;
  /// <summary>
  /// Null until Init runs and after the connection point is released. The add_ methods use that
  /// null as their cue to call Init. The finalizer reads it as a sign that nothing is left to
  /// unadvise.
  /// </summary>
  private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint ;
  /// <summary>
  /// Looks up the connection point and starts an empty helper list. Only the add_ methods call it,
  /// inside their lock, and only when m_ConnectionPoint is null.
  /// </summary>
  private void Init ()
  {
   global::System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null ;
   // A fixed interface ID that FindConnectionPoint looks up. The Guid(byte[]) constructor requires
   // exactly 16 bytes.
   global::System.Guid guid = new global::System.Guid ( new byte [] { 17 , 68 , 2 , 0 , 0 , 0 , 0 , 0 , 192 , 0 , 0 , 0 , 0 , 0 , 0 , 70 } ) ;
   // If the container has no matching connection point, the failing result is thrown as an
   // exception. The two assignments below are then skipped, so m_ConnectionPoint stays null and
   // the calling add fails with no state changed.
   m_ConnectionPointContainer . FindConnectionPoint ( ref guid , out pConnectionPoint ) ;
   m_ConnectionPoint = pConnectionPoint ;
   // Created only after a lookup that did not throw. The removal and teardown paths clear this
   // field together with m_ConnectionPoint, and the finalizer reads the list whenever a connection
   // point is held.
   m_aEventSinkHelpers = new global::System.Collections.ArrayList ( ) ;
  }
  /// <summary>
  /// Stores only the container, and makes no COM call until the first add. A container that does
  /// not implement IConnectionPointContainer makes the cast throw InvalidCastException here. A null
  /// container passes the cast and fails only when Init calls FindConnectionPoint on it.
  /// </summary>
  public DocEvents_EventProvider ( object container )
  {
   m_ConnectionPointContainer = (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container ;
  }
  /// <summary>
  /// Subscribes one handler in three steps: connect on demand, advise a new sink, record it. Every
  /// add_ method below follows the same steps and differs only in which delegate field it sets on
  /// the helper.
  /// </summary>
  public void add_SelectionChange ( DocEvents_SelectionChangeEventHandler handler )
  {
   // Locking on this instance serializes adds and removes of all event kinds against each other.
   // Any outside code that locks the same object shares this lock.
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    // True on the first subscription, and again on the first add after the last removal released
    // the connection point.
    if ( m_ConnectionPoint == null ) { Init ( ) ; }
    // Each call creates its own sink, even for a handler that is already subscribed. Adding the
    // same delegate twice gives two helpers and two cookies, so the handler must also be removed
    // twice.
    global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper helper = new global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper();
    int cookie = 0 ;
    // Advise runs before the helper is stored. If Advise throws, the list is unchanged and the
    // finally block still releases the lock.
    m_ConnectionPoint . Advise ( helper , out cookie ) ;
    // The cookie identifies this sink's connection. The remove_ methods and the finalizer pass it
    // back to Unadvise.
    helper . m_dwCookie = cookie ;
    // Only the SelectionChange field is set on this helper, so the other remove_ methods, each
    // checking its own field, do not match it.
    helper . m_SelectionChangeDelegate = handler ;
    // The helper is stored only after Advise succeeded, so each helper added here carries a cookie
    // from a completed Advise.
    m_aEventSinkHelpers . Add ( helper ) ;
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// Unsubscribes the first helper, in add order, whose SelectionChange delegate equals handler.
  /// The connection point is released once no helper of any kind remains. Removing a handler that
  /// was never added does nothing.
  /// </summary>
  public void remove_SelectionChange ( DocEvents_SelectionChangeEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    // The list is null before any add and after the last removal, so a removal at those times
    // returns without touching COM.
    if ( m_aEventSinkHelpers != null )
    {
     // The count is taken before RemoveAt. The loop stays within range only because it breaks
     // right after its single removal.
     int count = m_aEventSinkHelpers . Count ;
     for ( int index = 0 ; index < count ; index ++ )
     {
      DocEvents_SinkHelper helper = (DocEvents_SinkHelper)m_aEventSinkHelpers[index];
      // Delegate Equals compares target and method, so a new delegate built from the same method
      // and object matches one added earlier. A null handler never matches.
      if ( helper . m_SelectionChangeDelegate != null && helper . m_SelectionChangeDelegate . Equals ( handler ) )
      {
       // The helper leaves the list before Unadvise runs. If Unadvise throws, the helper stays out
       // of the list and the release below is skipped.
       m_aEventSinkHelpers . RemoveAt ( index ) ;
       m_ConnectionPoint . Unadvise ( helper . m_dwCookie ) ;
       // count is the size before removal, so 1 means the list is now empty. Example: with one
       // SelectionChange and one Calculate handler added, count is 2 and the first removal keeps
       // the connection. The second removal sees count 1 and releases it.
       if ( count <= 1 )
       {
        // Drops the runtime callable wrapper's reference to the connection point. Both fields then
        // become null, so the next add calls Init and gets a fresh list.
        global::System.Runtime.InteropServices.Marshal . ReleaseComObject ( m_ConnectionPoint ) ;
        m_ConnectionPoint = null ;
        m_aEventSinkHelpers = null ;
       }
       // Stops after one match, which is why a handler added twice needs two removals. Going on
       // would index past the shortened list, or into a list that was just set to null.
       break ;
      }
     }
    }
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// Same steps as add_SelectionChange, but the handler goes into m_BeforeDoubleClickDelegate. This
  /// helper shares the one connection point and the one list with every other event kind.
  /// </summary>
  public void add_BeforeDoubleClick ( DocEvents_BeforeDoubleClickEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_ConnectionPoint == null ) { Init ( ) ; }
    global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper helper = new global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper();
    int cookie = 0 ;
    m_ConnectionPoint . Advise ( helper , out cookie ) ;
    helper . m_dwCookie = cookie ;
    helper . m_BeforeDoubleClickDelegate = handler ;
    m_aEventSinkHelpers . Add ( helper ) ;
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// Matches only helpers whose m_BeforeDoubleClickDelegate is set, so a helper created by another
  /// add_ method is never removed here.
  /// </summary>
  public void remove_BeforeDoubleClick ( DocEvents_BeforeDoubleClickEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_aEventSinkHelpers != null )
    {
     int count = m_aEventSinkHelpers . Count ;
     for ( int index = 0 ; index < count ; index ++ )
     {
      DocEvents_SinkHelper helper = (DocEvents_SinkHelper)m_aEventSinkHelpers[index];
      if ( helper . m_BeforeDoubleClickDelegate != null && helper . m_BeforeDoubleClickDelegate . Equals ( handler ) )
      {
       m_aEventSinkHelpers . RemoveAt ( index ) ;
       m_ConnectionPoint . Unadvise ( helper . m_dwCookie ) ;
       // Releases the connection point only when this was the last helper of any kind, not merely
       // the last BeforeDoubleClick handler.
       if ( count <= 1 )
       {
        global::System.Runtime.InteropServices.Marshal . ReleaseComObject ( m_ConnectionPoint ) ;
        m_ConnectionPoint = null ;
        m_aEventSinkHelpers = null ;
       }
       break ;
      }
     }
    }
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// Like every add_ method, an exception from Init or Advise passes to the caller after the
  /// finally block releases the lock. Nothing is recorded for a failed add.
  /// </summary>
  public void add_BeforeRightClick ( DocEvents_BeforeRightClickEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_ConnectionPoint == null ) { Init ( ) ; }
    global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper helper = new global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper();
    int cookie = 0 ;
    m_ConnectionPoint . Advise ( helper , out cookie ) ;
    helper . m_dwCookie = cookie ;
    helper . m_BeforeRightClickDelegate = handler ;
    m_aEventSinkHelpers . Add ( helper ) ;
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// Removes at most one helper. Example: with equal BeforeRightClick handlers listed at positions
  /// 0 and 2, the one at 0 is removed, and the one at 2, now at 1, stays subscribed.
  /// </summary>
  public void remove_BeforeRightClick ( DocEvents_BeforeRightClickEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_aEventSinkHelpers != null )
    {
     int count = m_aEventSinkHelpers . Count ;
     for ( int index = 0 ; index < count ; index ++ )
     {
      DocEvents_SinkHelper helper = (DocEvents_SinkHelper)m_aEventSinkHelpers[index];
      if ( helper . m_BeforeRightClickDelegate != null && helper . m_BeforeRightClickDelegate . Equals ( handler ) )
      {
       m_aEventSinkHelpers . RemoveAt ( index ) ;
       m_ConnectionPoint . Unadvise ( helper . m_dwCookie ) ;
       if ( count <= 1 )
       {
        global::System.Runtime.InteropServices.Marshal . ReleaseComObject ( m_ConnectionPoint ) ;
        m_ConnectionPoint = null ;
        m_aEventSinkHelpers = null ;
       }
       break ;
      }
     }
    }
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// A handler added here stays advised until an equal delegate is removed, or until Dispose or the
  /// finalizer unadvises every helper.
  /// </summary>
  public void add_Activate ( DocEvents_ActivateEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_ConnectionPoint == null ) { Init ( ) ; }
    global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper helper = new global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper();
    int cookie = 0 ;
    m_ConnectionPoint . Advise ( helper , out cookie ) ;
    helper . m_dwCookie = cookie ;
    helper . m_ActivateDelegate = handler ;
    m_aEventSinkHelpers . Add ( helper ) ;
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// After Dispose has torn everything down, the list is null, so this returns without any COM
  /// call.
  /// </summary>
  public void remove_Activate ( DocEvents_ActivateEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_aEventSinkHelpers != null )
    {
     int count = m_aEventSinkHelpers . Count ;
     for ( int index = 0 ; index < count ; index ++ )
     {
      DocEvents_SinkHelper helper = (DocEvents_SinkHelper)m_aEventSinkHelpers[index];
      if ( helper . m_ActivateDelegate != null && helper . m_ActivateDelegate . Equals ( handler ) )
      {
       m_aEventSinkHelpers . RemoveAt ( index ) ;
       m_ConnectionPoint . Unadvise ( helper . m_dwCookie ) ;
       if ( count <= 1 )
       {
        global::System.Runtime.InteropServices.Marshal . ReleaseComObject ( m_ConnectionPoint ) ;
        m_ConnectionPoint = null ;
        m_aEventSinkHelpers = null ;
       }
       break ;
      }
     }
    }
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  public void add_Deactivate ( DocEvents_DeactivateEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    // After the last removal has released the connection point, this runs Init again and gets a
    // new connection point and an empty list.
    if ( m_ConnectionPoint == null ) { Init ( ) ; }
    global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper helper = new global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper();
    int cookie = 0 ;
    m_ConnectionPoint . Advise ( helper , out cookie ) ;
    helper . m_dwCookie = cookie ;
    helper . m_DeactivateDelegate = handler ;
    m_aEventSinkHelpers . Add ( helper ) ;
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// The scan visits helpers of all kinds, because one list holds them all. Its length is the total
  /// number of subscriptions across the 21 events.
  /// </summary>
  public void remove_Deactivate ( DocEvents_DeactivateEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_aEventSinkHelpers != null )
    {
     int count = m_aEventSinkHelpers . Count ;
     for ( int index = 0 ; index < count ; index ++ )
     {
      DocEvents_SinkHelper helper = (DocEvents_SinkHelper)m_aEventSinkHelpers[index];
      if ( helper . m_DeactivateDelegate != null && helper . m_DeactivateDelegate . Equals ( handler ) )
      {
       m_aEventSinkHelpers . RemoveAt ( index ) ;
       m_ConnectionPoint . Unadvise ( helper . m_dwCookie ) ;
       if ( count <= 1 )
       {
        global::System.Runtime.InteropServices.Marshal . ReleaseComObject ( m_ConnectionPoint ) ;
        m_ConnectionPoint = null ;
        m_aEventSinkHelpers = null ;
       }
       break ;
      }
     }
    }
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  public void add_Calculate ( DocEvents_CalculateEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    // An add of any kind can be the one that reconnects. Here it happens whenever no helper of any
    // kind is currently listed.
    if ( m_ConnectionPoint == null ) { Init ( ) ; }
    global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper helper = new global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper();
    int cookie = 0 ;
    m_ConnectionPoint . Advise ( helper , out cookie ) ;
    helper . m_dwCookie = cookie ;
    helper . m_CalculateDelegate = handler ;
    m_aEventSinkHelpers . Add ( helper ) ;
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// Follows the same count rule. Example: with a single Calculate handler listed, count is 1, so
  /// removing it releases the connection point even though other events may be subscribed again
  /// later.
  /// </summary>
  public void remove_Calculate ( DocEvents_CalculateEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_aEventSinkHelpers != null )
    {
     int count = m_aEventSinkHelpers . Count ;
     for ( int index = 0 ; index < count ; index ++ )
     {
      DocEvents_SinkHelper helper = (DocEvents_SinkHelper)m_aEventSinkHelpers[index];
      if ( helper . m_CalculateDelegate != null && helper . m_CalculateDelegate . Equals ( handler ) )
      {
       m_aEventSinkHelpers . RemoveAt ( index ) ;
       m_ConnectionPoint . Unadvise ( helper . m_dwCookie ) ;
       if ( count <= 1 )
       {
        global::System.Runtime.InteropServices.Marshal . ReleaseComObject ( m_ConnectionPoint ) ;
        m_ConnectionPoint = null ;
        m_aEventSinkHelpers = null ;
       }
       break ;
      }
     }
    }
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// The instance lock means that when two threads add at once, each completes its own Advise and
  /// stores its own helper in turn.
  /// </summary>
  public void add_Change ( DocEvents_ChangeEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_ConnectionPoint == null ) { Init ( ) ; }
    global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper helper = new global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper();
    int cookie = 0 ;
    m_ConnectionPoint . Advise ( helper , out cookie ) ;
    helper . m_dwCookie = cookie ;
    helper . m_ChangeDelegate = handler ;
    m_aEventSinkHelpers . Add ( helper ) ;
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// Unadvise receives the cookie that the matching add stored, which ties this removal to that
  /// exact sink.
  /// </summary>
  public void remove_Change ( DocEvents_ChangeEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_aEventSinkHelpers != null )
    {
     int count = m_aEventSinkHelpers . Count ;
     for ( int index = 0 ; index < count ; index ++ )
     {
      DocEvents_SinkHelper helper = (DocEvents_SinkHelper)m_aEventSinkHelpers[index];
      if ( helper . m_ChangeDelegate != null && helper . m_ChangeDelegate . Equals ( handler ) )
      {
       m_aEventSinkHelpers . RemoveAt ( index ) ;
       m_ConnectionPoint . Unadvise ( helper . m_dwCookie ) ;
       if ( count <= 1 )
       {
        global::System.Runtime.InteropServices.Marshal . ReleaseComObject ( m_ConnectionPoint ) ;
        m_ConnectionPoint = null ;
        m_aEventSinkHelpers = null ;
       }
       break ;
      }
     }
    }
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// The handler is not checked for null. A null handler is still advised and listed. Since
  /// matching requires a non-null field, that helper stays subscribed until Dispose or the
  /// finalizer.
  /// </summary>
  public void add_FollowHyperlink ( DocEvents_FollowHyperlinkEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_ConnectionPoint == null ) { Init ( ) ; }
    global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper helper = new global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper();
    int cookie = 0 ;
    m_ConnectionPoint . Advise ( helper , out cookie ) ;
    helper . m_dwCookie = cookie ;
    helper . m_FollowHyperlinkDelegate = handler ;
    m_aEventSinkHelpers . Add ( helper ) ;
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// Matching uses equality, not identity: a second delegate created from the same method and
  /// target removes the one added first.
  /// </summary>
  public void remove_FollowHyperlink ( DocEvents_FollowHyperlinkEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_aEventSinkHelpers != null )
    {
     int count = m_aEventSinkHelpers . Count ;
     for ( int index = 0 ; index < count ; index ++ )
     {
      DocEvents_SinkHelper helper = (DocEvents_SinkHelper)m_aEventSinkHelpers[index];
      if ( helper . m_FollowHyperlinkDelegate != null && helper . m_FollowHyperlinkDelegate . Equals ( handler ) )
      {
       m_aEventSinkHelpers . RemoveAt ( index ) ;
       m_ConnectionPoint . Unadvise ( helper . m_dwCookie ) ;
       if ( count <= 1 )
       {
        global::System.Runtime.InteropServices.Marshal . ReleaseComObject ( m_ConnectionPoint ) ;
        m_ConnectionPoint = null ;
        m_aEventSinkHelpers = null ;
       }
       break ;
      }
     }
    }
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// Each add makes one Advise call on the shared connection point, whether or not a helper for
  /// this event already exists.
  /// </summary>
  public void add_PivotTableUpdate ( DocEvents_PivotTableUpdateEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_ConnectionPoint == null ) { Init ( ) ; }
    global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper helper = new global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper();
    int cookie = 0 ;
    m_ConnectionPoint . Advise ( helper , out cookie ) ;
    helper . m_dwCookie = cookie ;
    helper . m_PivotTableUpdateDelegate = handler ;
    m_aEventSinkHelpers . Add ( helper ) ;
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// A handler for this event that was never added, or was already removed, leaves both the list
  /// and the connection point untouched.
  /// </summary>
  public void remove_PivotTableUpdate ( DocEvents_PivotTableUpdateEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_aEventSinkHelpers != null )
    {
     int count = m_aEventSinkHelpers . Count ;
     for ( int index = 0 ; index < count ; index ++ )
     {
      DocEvents_SinkHelper helper = (DocEvents_SinkHelper)m_aEventSinkHelpers[index];
      if ( helper . m_PivotTableUpdateDelegate != null && helper . m_PivotTableUpdateDelegate . Equals ( handler ) )
      {
       m_aEventSinkHelpers . RemoveAt ( index ) ;
       m_ConnectionPoint . Unadvise ( helper . m_dwCookie ) ;
       if ( count <= 1 )
       {
        global::System.Runtime.InteropServices.Marshal . ReleaseComObject ( m_ConnectionPoint ) ;
        m_ConnectionPoint = null ;
        m_aEventSinkHelpers = null ;
       }
       break ;
      }
     }
    }
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// The helper stores the cookie and this one delegate. The list stores the helper. Removal needs
  /// both the delegate, to match, and the cookie, to unadvise.
  /// </summary>
  public void add_PivotTableAfterValueChange ( DocEvents_PivotTableAfterValueChangeEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_ConnectionPoint == null ) { Init ( ) ; }
    global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper helper = new global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper();
    int cookie = 0 ;
    m_ConnectionPoint . Advise ( helper , out cookie ) ;
    helper . m_dwCookie = cookie ;
    helper . m_PivotTableAfterValueChangeDelegate = handler ;
    m_aEventSinkHelpers . Add ( helper ) ;
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// Removal is linear and order-sensitive: the earliest matching helper in the list is the one
  /// removed.
  /// </summary>
  public void remove_PivotTableAfterValueChange ( DocEvents_PivotTableAfterValueChangeEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_aEventSinkHelpers != null )
    {
     int count = m_aEventSinkHelpers . Count ;
     for ( int index = 0 ; index < count ; index ++ )
     {
      DocEvents_SinkHelper helper = (DocEvents_SinkHelper)m_aEventSinkHelpers[index];
      if ( helper . m_PivotTableAfterValueChangeDelegate != null && helper . m_PivotTableAfterValueChangeDelegate . Equals ( handler ) )
      {
       m_aEventSinkHelpers . RemoveAt ( index ) ;
       m_ConnectionPoint . Unadvise ( helper . m_dwCookie ) ;
       if ( count <= 1 )
       {
        global::System.Runtime.InteropServices.Marshal . ReleaseComObject ( m_ConnectionPoint ) ;
        m_ConnectionPoint = null ;
        m_aEventSinkHelpers = null ;
       }
       break ;
      }
     }
    }
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// Same steps as every add_ method, setting only m_PivotTableBeforeAllocateChangesDelegate on the
  /// new helper.
  /// </summary>
  public void add_PivotTableBeforeAllocateChanges ( DocEvents_PivotTableBeforeAllocateChangesEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_ConnectionPoint == null ) { Init ( ) ; }
    global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper helper = new global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper();
    int cookie = 0 ;
    m_ConnectionPoint . Advise ( helper , out cookie ) ;
    helper . m_dwCookie = cookie ;
    helper . m_PivotTableBeforeAllocateChangesDelegate = handler ;
    m_aEventSinkHelpers . Add ( helper ) ;
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// When the list holds helpers only of other kinds, the loop runs to count without a match, and
  /// nothing is unadvised or released.
  /// </summary>
  public void remove_PivotTableBeforeAllocateChanges ( DocEvents_PivotTableBeforeAllocateChangesEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_aEventSinkHelpers != null )
    {
     int count = m_aEventSinkHelpers . Count ;
     for ( int index = 0 ; index < count ; index ++ )
     {
      DocEvents_SinkHelper helper = (DocEvents_SinkHelper)m_aEventSinkHelpers[index];
      if ( helper . m_PivotTableBeforeAllocateChangesDelegate != null && helper . m_PivotTableBeforeAllocateChangesDelegate . Equals ( handler ) )
      {
       m_aEventSinkHelpers . RemoveAt ( index ) ;
       m_ConnectionPoint . Unadvise ( helper . m_dwCookie ) ;
       if ( count <= 1 )
       {
        global::System.Runtime.InteropServices.Marshal . ReleaseComObject ( m_ConnectionPoint ) ;
        m_ConnectionPoint = null ;
        m_aEventSinkHelpers = null ;
       }
       break ;
      }
     }
    }
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// A successful add always leaves both fields non-null, because Init runs first whenever the
  /// connection point is missing.
  /// </summary>
  public void add_PivotTableBeforeCommitChanges ( DocEvents_PivotTableBeforeCommitChangesEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_ConnectionPoint == null ) { Init ( ) ; }
    global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper helper = new global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper();
    int cookie = 0 ;
    m_ConnectionPoint . Advise ( helper , out cookie ) ;
    helper . m_dwCookie = cookie ;
    helper . m_PivotTableBeforeCommitChangesDelegate = handler ;
    m_aEventSinkHelpers . Add ( helper ) ;
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// The release check runs only inside a match, so a scan that finds nothing never releases the
  /// connection point, even if count is 1.
  /// </summary>
  public void remove_PivotTableBeforeCommitChanges ( DocEvents_PivotTableBeforeCommitChangesEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_aEventSinkHelpers != null )
    {
     int count = m_aEventSinkHelpers . Count ;
     for ( int index = 0 ; index < count ; index ++ )
     {
      DocEvents_SinkHelper helper = (DocEvents_SinkHelper)m_aEventSinkHelpers[index];
      if ( helper . m_PivotTableBeforeCommitChangesDelegate != null && helper . m_PivotTableBeforeCommitChangesDelegate . Equals ( handler ) )
      {
       m_aEventSinkHelpers . RemoveAt ( index ) ;
       m_ConnectionPoint . Unadvise ( helper . m_dwCookie ) ;
       if ( count <= 1 )
       {
        global::System.Runtime.InteropServices.Marshal . ReleaseComObject ( m_ConnectionPoint ) ;
        m_ConnectionPoint = null ;
        m_aEventSinkHelpers = null ;
       }
       break ;
      }
     }
    }
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// An exception from Advise leaves any connection point just created by Init in place, with an
  /// empty list, ready for the next add.
  /// </summary>
  public void add_PivotTableBeforeDiscardChanges ( DocEvents_PivotTableBeforeDiscardChangesEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_ConnectionPoint == null ) { Init ( ) ; }
    global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper helper = new global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper();
    int cookie = 0 ;
    m_ConnectionPoint . Advise ( helper , out cookie ) ;
    helper . m_dwCookie = cookie ;
    helper . m_PivotTableBeforeDiscardChangesDelegate = handler ;
    m_aEventSinkHelpers . Add ( helper ) ;
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// Both the scan and the release happen under the instance lock, so no add can slip in between
  /// the count check and the reset.
  /// </summary>
  public void remove_PivotTableBeforeDiscardChanges ( DocEvents_PivotTableBeforeDiscardChangesEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_aEventSinkHelpers != null )
    {
     int count = m_aEventSinkHelpers . Count ;
     for ( int index = 0 ; index < count ; index ++ )
     {
      DocEvents_SinkHelper helper = (DocEvents_SinkHelper)m_aEventSinkHelpers[index];
      if ( helper . m_PivotTableBeforeDiscardChangesDelegate != null && helper . m_PivotTableBeforeDiscardChangesDelegate . Equals ( handler ) )
      {
       m_aEventSinkHelpers . RemoveAt ( index ) ;
       m_ConnectionPoint . Unadvise ( helper . m_dwCookie ) ;
       if ( count <= 1 )
       {
        global::System.Runtime.InteropServices.Marshal . ReleaseComObject ( m_ConnectionPoint ) ;
        m_ConnectionPoint = null ;
        m_aEventSinkHelpers = null ;
       }
       break ;
      }
     }
    }
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// Same steps as add_SelectionChange, setting only m_PivotTableChangeSyncDelegate.
  /// </summary>
  public void add_PivotTableChangeSync ( DocEvents_PivotTableChangeSyncEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_ConnectionPoint == null ) { Init ( ) ; }
    global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper helper = new global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper();
    int cookie = 0 ;
    m_ConnectionPoint . Advise ( helper , out cookie ) ;
    helper . m_dwCookie = cookie ;
    helper . m_PivotTableChangeSyncDelegate = handler ;
    m_aEventSinkHelpers . Add ( helper ) ;
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// Example: helpers [Change, PivotTableChangeSync] give count 2. Removing the
  /// PivotTableChangeSync handler at index 1 leaves the Change helper, and the connection is kept.
  /// </summary>
  public void remove_PivotTableChangeSync ( DocEvents_PivotTableChangeSyncEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_aEventSinkHelpers != null )
    {
     int count = m_aEventSinkHelpers . Count ;
     for ( int index = 0 ; index < count ; index ++ )
     {
      DocEvents_SinkHelper helper = (DocEvents_SinkHelper)m_aEventSinkHelpers[index];
      if ( helper . m_PivotTableChangeSyncDelegate != null && helper . m_PivotTableChangeSyncDelegate . Equals ( handler ) )
      {
       m_aEventSinkHelpers . RemoveAt ( index ) ;
       m_ConnectionPoint . Unadvise ( helper . m_dwCookie ) ;
       if ( count <= 1 )
       {
        global::System.Runtime.InteropServices.Marshal . ReleaseComObject ( m_ConnectionPoint ) ;
        m_ConnectionPoint = null ;
        m_aEventSinkHelpers = null ;
       }
       break ;
      }
     }
    }
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// The handler is stored on its own helper, so subscribing it does not affect how handlers of
  /// other events are matched or removed.
  /// </summary>
  public void add_LensGalleryRenderComplete ( DocEvents_LensGalleryRenderCompleteEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_ConnectionPoint == null ) { Init ( ) ; }
    global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper helper = new global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper();
    int cookie = 0 ;
    m_ConnectionPoint . Advise ( helper , out cookie ) ;
    helper . m_dwCookie = cookie ;
    helper . m_LensGalleryRenderCompleteDelegate = handler ;
    m_aEventSinkHelpers . Add ( helper ) ;
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// Like the other remove_ methods, this removes at most one helper per call, whatever count is.
  /// </summary>
  public void remove_LensGalleryRenderComplete ( DocEvents_LensGalleryRenderCompleteEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_aEventSinkHelpers != null )
    {
     int count = m_aEventSinkHelpers . Count ;
     for ( int index = 0 ; index < count ; index ++ )
     {
      DocEvents_SinkHelper helper = (DocEvents_SinkHelper)m_aEventSinkHelpers[index];
      if ( helper . m_LensGalleryRenderCompleteDelegate != null && helper . m_LensGalleryRenderCompleteDelegate . Equals ( handler ) )
      {
       m_aEventSinkHelpers . RemoveAt ( index ) ;
       m_ConnectionPoint . Unadvise ( helper . m_dwCookie ) ;
       if ( count <= 1 )
       {
        global::System.Runtime.InteropServices.Marshal . ReleaseComObject ( m_ConnectionPoint ) ;
        m_ConnectionPoint = null ;
        m_aEventSinkHelpers = null ;
       }
       break ;
      }
     }
    }
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// Same steps as add_SelectionChange, storing the handler in m_TableUpdateDelegate.
  /// </summary>
  public void add_TableUpdate ( DocEvents_TableUpdateEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_ConnectionPoint == null ) { Init ( ) ; }
    global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper helper = new global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper();
    int cookie = 0 ;
    m_ConnectionPoint . Advise ( helper , out cookie ) ;
    helper . m_dwCookie = cookie ;
    helper . m_TableUpdateDelegate = handler ;
    m_aEventSinkHelpers . Add ( helper ) ;
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// If this removes the last helper, a later add of any kind reconnects through Init.
  /// </summary>
  public void remove_TableUpdate ( DocEvents_TableUpdateEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_aEventSinkHelpers != null )
    {
     int count = m_aEventSinkHelpers . Count ;
     for ( int index = 0 ; index < count ; index ++ )
     {
      DocEvents_SinkHelper helper = (DocEvents_SinkHelper)m_aEventSinkHelpers[index];
      if ( helper . m_TableUpdateDelegate != null && helper . m_TableUpdateDelegate . Equals ( handler ) )
      {
       m_aEventSinkHelpers . RemoveAt ( index ) ;
       m_ConnectionPoint . Unadvise ( helper . m_dwCookie ) ;
       if ( count <= 1 )
       {
        global::System.Runtime.InteropServices.Marshal . ReleaseComObject ( m_ConnectionPoint ) ;
        m_ConnectionPoint = null ;
        m_aEventSinkHelpers = null ;
       }
       break ;
      }
     }
    }
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// Same steps as every add_ method, storing the handler in m_BeforeDeleteDelegate.
  /// </summary>
  public void add_BeforeDelete ( DocEvents_BeforeDeleteEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_ConnectionPoint == null ) { Init ( ) ; }
    global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper helper = new global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper();
    int cookie = 0 ;
    m_ConnectionPoint . Advise ( helper , out cookie ) ;
    helper . m_dwCookie = cookie ;
    helper . m_BeforeDeleteDelegate = handler ;
    m_aEventSinkHelpers . Add ( helper ) ;
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// A null list, a missing match and a null handler all end with no change and no exception from
  /// this method itself.
  /// </summary>
  public void remove_BeforeDelete ( DocEvents_BeforeDeleteEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_aEventSinkHelpers != null )
    {
     int count = m_aEventSinkHelpers . Count ;
     for ( int index = 0 ; index < count ; index ++ )
     {
      DocEvents_SinkHelper helper = (DocEvents_SinkHelper)m_aEventSinkHelpers[index];
      if ( helper . m_BeforeDeleteDelegate != null && helper . m_BeforeDeleteDelegate . Equals ( handler ) )
      {
       m_aEventSinkHelpers . RemoveAt ( index ) ;
       m_ConnectionPoint . Unadvise ( helper . m_dwCookie ) ;
       if ( count <= 1 )
       {
        global::System.Runtime.InteropServices.Marshal . ReleaseComObject ( m_ConnectionPoint ) ;
        m_ConnectionPoint = null ;
        m_aEventSinkHelpers = null ;
       }
       break ;
      }
     }
    }
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// Same steps as add_SelectionChange, setting only m_RemoteChangeDelegate.
  /// </summary>
  public void add_RemoteChange ( DocEvents_RemoteChangeEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_ConnectionPoint == null ) { Init ( ) ; }
    global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper helper = new global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper();
    int cookie = 0 ;
    m_ConnectionPoint . Advise ( helper , out cookie ) ;
    helper . m_dwCookie = cookie ;
    helper . m_RemoteChangeDelegate = handler ;
    m_aEventSinkHelpers . Add ( helper ) ;
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// Matches on m_RemoteChangeDelegate alone, so a Change handler that is the same delegate
  /// instance is not removed here.
  /// </summary>
  public void remove_RemoteChange ( DocEvents_RemoteChangeEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_aEventSinkHelpers != null )
    {
     int count = m_aEventSinkHelpers . Count ;
     for ( int index = 0 ; index < count ; index ++ )
     {
      DocEvents_SinkHelper helper = (DocEvents_SinkHelper)m_aEventSinkHelpers[index];
      if ( helper . m_RemoteChangeDelegate != null && helper . m_RemoteChangeDelegate . Equals ( handler ) )
      {
       m_aEventSinkHelpers . RemoveAt ( index ) ;
       m_ConnectionPoint . Unadvise ( helper . m_dwCookie ) ;
       if ( count <= 1 )
       {
        global::System.Runtime.InteropServices.Marshal . ReleaseComObject ( m_ConnectionPoint ) ;
        m_ConnectionPoint = null ;
        m_aEventSinkHelpers = null ;
       }
       break ;
      }
     }
    }
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// Same steps as every add_ method, storing the handler in m_RemoteBeforeDeleteDelegate.
  /// </summary>
  public void add_RemoteBeforeDelete ( DocEvents_RemoteBeforeDeleteEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_ConnectionPoint == null ) { Init ( ) ; }
    global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper helper = new global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper();
    int cookie = 0 ;
    m_ConnectionPoint . Advise ( helper , out cookie ) ;
    helper . m_dwCookie = cookie ;
    helper . m_RemoteBeforeDeleteDelegate = handler ;
    m_aEventSinkHelpers . Add ( helper ) ;
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// If Unadvise throws here, the helper is already out of the list, so a retry with the same
  /// handler finds no match.
  /// </summary>
  public void remove_RemoteBeforeDelete ( DocEvents_RemoteBeforeDeleteEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_aEventSinkHelpers != null )
    {
     int count = m_aEventSinkHelpers . Count ;
     for ( int index = 0 ; index < count ; index ++ )
     {
      DocEvents_SinkHelper helper = (DocEvents_SinkHelper)m_aEventSinkHelpers[index];
      if ( helper . m_RemoteBeforeDeleteDelegate != null && helper . m_RemoteBeforeDeleteDelegate . Equals ( handler ) )
      {
       m_aEventSinkHelpers . RemoveAt ( index ) ;
       m_ConnectionPoint . Unadvise ( helper . m_dwCookie ) ;
       if ( count <= 1 )
       {
        global::System.Runtime.InteropServices.Marshal . ReleaseComObject ( m_ConnectionPoint ) ;
        m_ConnectionPoint = null ;
        m_aEventSinkHelpers = null ;
       }
       break ;
      }
     }
    }
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// Same steps as add_SelectionChange, storing the handler in m_RemotePivotTableUpdateDelegate.
  /// </summary>
  public void add_RemotePivotTableUpdate ( DocEvents_RemotePivotTableUpdateEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_ConnectionPoint == null ) { Init ( ) ; }
    global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper helper = new global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper();
    int cookie = 0 ;
    m_ConnectionPoint . Advise ( helper , out cookie ) ;
    helper . m_dwCookie = cookie ;
    helper . m_RemotePivotTableUpdateDelegate = handler ;
    m_aEventSinkHelpers . Add ( helper ) ;
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// Uses the same count rule as every remove_ method: count 1 before removal means the connection
  /// point is released.
  /// </summary>
  public void remove_RemotePivotTableUpdate ( DocEvents_RemotePivotTableUpdateEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_aEventSinkHelpers != null )
    {
     int count = m_aEventSinkHelpers . Count ;
     for ( int index = 0 ; index < count ; index ++ )
     {
      DocEvents_SinkHelper helper = (DocEvents_SinkHelper)m_aEventSinkHelpers[index];
      if ( helper . m_RemotePivotTableUpdateDelegate != null && helper . m_RemotePivotTableUpdateDelegate . Equals ( handler ) )
      {
       m_aEventSinkHelpers . RemoveAt ( index ) ;
       m_ConnectionPoint . Unadvise ( helper . m_dwCookie ) ;
       if ( count <= 1 )
       {
        global::System.Runtime.InteropServices.Marshal . ReleaseComObject ( m_ConnectionPoint ) ;
        m_ConnectionPoint = null ;
        m_aEventSinkHelpers = null ;
       }
       break ;
      }
     }
    }
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// Same steps as every add_ method, storing the handler in m_RemotePivotTableChangeSyncDelegate.
  /// </summary>
  public void add_RemotePivotTableChangeSync ( DocEvents_RemotePivotTableChangeSyncEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_ConnectionPoint == null ) { Init ( ) ; }
    global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper helper = new global::Microsoft.Office.Interop.Excel.DocEvents_SinkHelper();
    int cookie = 0 ;
    m_ConnectionPoint . Advise ( helper , out cookie ) ;
    helper . m_dwCookie = cookie ;
    helper . m_RemotePivotTableChangeSyncDelegate = handler ;
    m_aEventSinkHelpers . Add ( helper ) ;
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// The last remove_ method. Like the others, it unadvises one sink and releases the connection
  /// point only when the list empties.
  /// </summary>
  public void remove_RemotePivotTableChangeSync ( DocEvents_RemotePivotTableChangeSyncEventHandler handler )
  {
   global::System.Threading.Monitor.Enter ( this ) ;
   try
   {
    if ( m_aEventSinkHelpers != null )
    {
     int count = m_aEventSinkHelpers . Count ;
     for ( int index = 0 ; index < count ; index ++ )
     {
      DocEvents_SinkHelper helper = (DocEvents_SinkHelper)m_aEventSinkHelpers[index];
      if ( helper . m_RemotePivotTableChangeSyncDelegate != null && helper . m_RemotePivotTableChangeSyncDelegate . Equals ( handler ) )
      {
       m_aEventSinkHelpers . RemoveAt ( index ) ;
       m_ConnectionPoint . Unadvise ( helper . m_dwCookie ) ;
       if ( count <= 1 )
       {
        global::System.Runtime.InteropServices.Marshal . ReleaseComObject ( m_ConnectionPoint ) ;
        m_ConnectionPoint = null ;
        m_aEventSinkHelpers = null ;
       }
       break ;
      }
     }
    }
   }
   finally
   {
    global::System.Threading.Monitor.Exit ( this ) ;
   }
  }
  /// <summary>
  /// Runs the destructor's teardown now and keeps the garbage collector from running it again.
  /// </summary>
  public void Dispose ()
  {
   // The destructor is the protected Finalize method, so it is reached through reflection with the
   // Instance and NonPublic flags. Calling Dispose twice is harmless, because the second run finds
   // m_ConnectionPoint null and does nothing.
   typeof ( DocEvents_EventProvider ) . GetMethod ( "Finalize" , global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic ) . Invoke ( this , null ) ;
   // Removes the object from finalization, since its teardown has already run once through
   // Dispose.
   System.GC . SuppressFinalize ( this ) ;
  }
  /// <summary>
  /// The teardown that Dispose runs, and the garbage collector when Dispose was not called: every
  /// sink still listed is unadvised and the connection point released, as the last removal does.
  /// It takes no lock, and drops any exception, since a finalizer must not throw.
  /// </summary>
  ~DocEvents_EventProvider ()
  {
   try
   {
    if ( m_ConnectionPoint != null )
    {
     // Every listed helper is unadvised in list order but not removed one by one. The whole list
     // is dropped at the end instead.
     int count = m_aEventSinkHelpers . Count ;
     for ( int index = 0 ; index < count ; index ++ )
     {
      DocEvents_SinkHelper helper = (DocEvents_SinkHelper)m_aEventSinkHelpers[index];
      m_ConnectionPoint . Unadvise ( helper . m_dwCookie ) ;
     }
     // This is the same release the last removal performs. An exception from any Unadvise jumps to
     // the catch, skipping the remaining unadvises and this release.
     global::System.Runtime.InteropServices.Marshal . ReleaseComObject ( m_ConnectionPoint ) ;
     m_ConnectionPoint = null ;
     m_aEventSinkHelpers = null ;
    }
   }
   catch ( global::System.Exception )
   {
   }
  }
  #region DocEvents_Event
  /// <summary>
  /// The interface events are implemented explicitly. Every accessor below only forwards to the
  /// matching add_ or remove_ method.
  /// </summary>
  event global::Microsoft.Office.Interop.Excel.DocEvents_SelectionChangeEventHandler global::Microsoft.Office.Interop.Excel.DocEvents_Event . SelectionChange
  {
   // A subscription through the interface, such as events.SelectionChange += h, arrives here and
   // goes on to add_SelectionChange. The -= form goes to remove_SelectionChange.
   add { add_SelectionChange ( value ) ; }
   remove { remove_SelectionChange ( value ) ; }
  }
  event global::Microsoft.Office.Interop.Excel.DocEvents_BeforeDoubleClickEventHandler global::Microsoft.Office.Interop.Excel.DocEvents_Event . BeforeDoubleClick
  {
   add { add_BeforeDoubleClick ( value ) ; }
   remove { remove_BeforeDoubleClick ( value ) ; }
  }
  event global::Microsoft.Office.Interop.Excel.DocEvents_BeforeRightClickEventHandler global::Microsoft.Office.Interop.Excel.DocEvents_Event . BeforeRightClick
  {
   add { add_BeforeRightClick ( value ) ; }
   remove { remove_BeforeRightClick ( value ) ; }
  }
  event global::Microsoft.Office.Interop.Excel.DocEvents_ActivateEventHandler global::Microsoft.Office.Interop.Excel.DocEvents_Event . Activate
  {
   add { add_Activate ( value ) ; }
   remove { remove_Activate ( value ) ; }
  }
  event global::Microsoft.Office.Interop.Excel.DocEvents_DeactivateEventHandler global::Microsoft.Office.Interop.Excel.DocEvents_Event . Deactivate
  {
   add { add_Deactivate ( value ) ; }
   remove { remove_Deactivate ( value ) ; }
  }
  event global::Microsoft.Office.Interop.Excel.DocEvents_CalculateEventHandler global::Microsoft.Office.Interop.Excel.DocEvents_Event . Calculate
  {
   add { add_Calculate ( value ) ; }
   remove { remove_Calculate ( value ) ; }
  }
  event global::Microsoft.Office.Interop.Excel.DocEvents_ChangeEventHandler global::Microsoft.Office.Interop.Excel.DocEvents_Event . Change
  {
   add { add_Change ( value ) ; }
   remove { remove_Change ( value ) ; }
  }
  event global::Microsoft.Office.Interop.Excel.DocEvents_FollowHyperlinkEventHandler global::Microsoft.Office.Interop.Excel.DocEvents_Event . FollowHyperlink
  {
   add { add_FollowHyperlink ( value ) ; }
   remove { remove_FollowHyperlink ( value ) ; }
  }
  /// <summary>
  /// Accessors are matched by name to their add_ and remove_ methods. Adding a new event kind needs
  /// a pair of methods above and a forwarding event here.
  /// </summary>
  event global::Microsoft.Office.Interop.Excel.DocEvents_PivotTableUpdateEventHandler global::Microsoft.Office.Interop.Excel.DocEvents_Event . PivotTableUpdate
  {
   add { add_PivotTableUpdate ( value ) ; }
   remove { remove_PivotTableUpdate ( value ) ; }
  }
  event global::Microsoft.Office.Interop.Excel.DocEvents_PivotTableAfterValueChangeEventHandler global::Microsoft.Office.Interop.Excel.DocEvents_Event . PivotTableAfterValueChange
  {
   add { add_PivotTableAfterValueChange ( value ) ; }
   remove { remove_PivotTableAfterValueChange ( value ) ; }
  }
  event global::Microsoft.Office.Interop.Excel.DocEvents_PivotTableBeforeAllocateChangesEventHandler global::Microsoft.Office.Interop.Excel.DocEvents_Event . PivotTableBeforeAllocateChanges
  {
   add { add_PivotTableBeforeAllocateChanges ( value ) ; }
   remove { remove_PivotTableBeforeAllocateChanges ( value ) ; }
  }
  event global::Microsoft.Office.Interop.Excel.DocEvents_PivotTableBeforeCommitChangesEventHandler global::Microsoft.Office.Interop.Excel.DocEvents_Event . PivotTableBeforeCommitChanges
  {
   add { add_PivotTableBeforeCommitChanges ( value ) ; }
   remove { remove_PivotTableBeforeCommitChanges ( value ) ; }
  }
  event global::Microsoft.Office.Interop.Excel.DocEvents_PivotTableBeforeDiscardChangesEventHandler global::Microsoft.Office.Interop.Excel.DocEvents_Event . PivotTableBeforeDiscardChanges
  {
   add { add_PivotTableBeforeDiscardChanges ( value ) ; }
   remove { remove_PivotTableBeforeDiscardChanges ( value ) ; }
  }
  event global::Microsoft.Office.Interop.Excel.DocEvents_PivotTableChangeSyncEventHandler global::Microsoft.Office.Interop.Excel.DocEvents_Event . PivotTableChangeSync
  {
   add { add_PivotTableChangeSync ( value ) ; }
   remove { remove_PivotTableChangeSync ( value ) ; }
  }
  event global::Microsoft.Office.Interop.Excel.DocEvents_LensGalleryRenderCompleteEventHandler global::Microsoft.Office.Interop.Excel.DocEvents_Event . LensGalleryRenderComplete
  {
   add { add_LensGalleryRenderComplete ( value ) ; }
   remove { remove_LensGalleryRenderComplete ( value ) ; }
  }
  event global::Microsoft.Office.Interop.Excel.DocEvents_TableUpdateEventHandler global::Microsoft.Office.Interop.Excel.DocEvents_Event . TableUpdate
  {
   add { add_TableUpdate ( value ) ; }
   remove { remove_TableUpdate ( value ) ; }
  }
  event global::Microsoft.Office.Interop.Excel.DocEvents_BeforeDeleteEventHandler global::Microsoft.Office.Interop.Excel.DocEvents_Event . BeforeDelete
  {
   add { add_BeforeDelete ( value ) ; }
   remove { remove_BeforeDelete ( value ) ; }
  }
  event global::Microsoft.Office.Interop.Excel.DocEvents_RemoteChangeEventHandler global::Microsoft.Office.Interop.Excel.DocEvents_Event . RemoteChange
  {
   add { add_RemoteChange ( value ) ; }
   remove { remove_RemoteChange ( value ) ; }
  }
  event global::Microsoft.Office.Interop.Excel.DocEvents_RemoteBeforeDeleteEventHandler global::Microsoft.Office.Interop.Excel.DocEvents_Event . RemoteBeforeDelete
  {
   add { add_RemoteBeforeDelete ( value ) ; }
   remove { remove_RemoteBeforeDelete ( value ) ; }
  }
  event global::Microsoft.Office.Interop.Excel.DocEvents_RemotePivotTableUpdateEventHandler global::Microsoft.Office.Interop.Excel.DocEvents_Event . RemotePivotTableUpdate
  {
   add { add_RemotePivotTableUpdate ( value ) ; }
   remove { remove_RemotePivotTableUpdate ( value ) ; }
  }
  /// <summary>
  /// The last of the 21 forwarding events. Each event kind has exactly one add_ and one remove_
  /// method above.
  /// </summary>
  event global::Microsoft.Office.Interop.Excel.DocEvents_RemotePivotTableChangeSyncEventHandler global::Microsoft.Office.Interop.Excel.DocEvents_Event . RemotePivotTableChangeSync
  {
   add { add_RemotePivotTableChangeSync ( value ) ; }
   remove { remove_RemotePivotTableChangeSync ( value ) ; }
  }
  #endregion
 }
}
