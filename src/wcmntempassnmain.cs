/*
 * Implements the screen, context and callout-hook interfaces for one screen. Apart from
 * FillMessageObject, each member here either has an empty body or returns a constant: null, an
 * empty string, true or 1. The hook methods come in _Start, _End and _ErrHdlr sets per operation,
 * with extra points such as _After_Context or _After_ExecuteService, and take most inputs by ref,
 * so a body written into them can change what the caller holds. A failure inside a body goes to
 * FillMessageObject, which finds the message object through the session's "SessionManager" entry
 * and appends the error; the method then rethrows it wrapped. The PerformTask hooks return false
 * instead, and the Constructor hooks rethrow without recording.
 */
using System;
using System.Web;
using System.Xml;
using System.Collections;
using Ramco.VW.RT.Web.Core;
using Ramco.VW.RT.Web.Controls;
using Plf.Ramco.WebCallout.Interface;

namespace wcmntempassn_
{   
	/// <summary>
	/// Declares no fields, so calls into this class share no state of their own; the only shared
	/// data it touches is the session entry read in FillMessageObject.
	/// </summary>
	public class wcmntempassnmain : IILBO, Ramco.VW.RT.Web.Core.IContext, IIlboCallOut
	{
		#region ILBOBase Members
		
		/// <summary>
		/// Returns null for any control ID, so a lookup through this screen yields no control
		/// instance whatever ID is passed.
		/// </summary>
		public IControl GetControl(string sControlID)
		{
			try
			{
				return null;
			}
			catch(Exception exx)
			{
				// The recorded method text quotes the argument, e.g. an ID of btnOk gives
				// ep_ui_prf : GetControl(sControlID = "btnOk"). The base members use the label
				// ep_ui_prf, while the hook methods further down use wcmntempassnmain, so entries
				// from the two groups can be told apart.
				FillMessageObject("ep_ui_prf : GetControl(sControlID = \"" + sControlID + "\")","ILBO0004",exx.Message);
				// The new Exception keeps the same message and carries the caught one as
				// InnerException, so the first failure's stack trace is still reachable after the
				// rethrow.
				throw new Exception(exx.Message,exx);
			}
		}
		/// <summary>
		/// Returns an empty string for any link, data item and instance number, so reads through
		/// this screen find no stored value.
		/// </summary>
		public string GetDataItem(string sLinkID, string sDataItemName, long nInstance)
		{
			try
			{
				
				return "";
			}
			catch(Exception exx)
			{				
				// nInstance is appended as a bare number without quotes, e.g. an instance of 3
				// gives nInstance = 3 inside the recorded text.
				FillMessageObject("ep_ui_prf : GetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ")","ILBO0005",exx.Message);
				throw new Exception(exx.Message,exx);
			}
		}		
		/// <summary>
		/// Accepts a value for a link, data item and instance and stores nothing, so a later
		/// GetDataItem still returns an empty string.
		/// </summary>
		public void SetDataItem(string sLinkID, string sDataItemName, long nInstance, string sValue)
		{
			try
			{				
				
			}
			catch(Exception exx)
			{				
				// The value being written is embedded in the recorded text, so whatever was passed
				// in sValue becomes visible in the session's message list.
				FillMessageObject("ep_ui_prf : SetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")","ILBO0007",exx.Message);
				throw new Exception(exx.Message,exx);
			}		
		
		}
		/// <summary>
		/// Takes a tab name and screen XML but leaves both untouched.
		/// </summary>
		public void UpdateScreenData(string sTabName,XmlNode nodeScreenInfo)
		{
			try
			{				

			}
			catch(Exception exx)
			{				
				// OuterXml serialises the whole screen-info node, markup included, into the
				// message text, so a large node makes a long message entry.
				FillMessageObject("ep_ui_prf : UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")","ILBO0010",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}
		/// <summary>
		/// Returns null for any variable name, so no global variable object is handed out.
		/// </summary>
		public IGlobalVariable GetVariable(string sVariable)
		{
			try
			{
				return null;
			}
			catch(Exception exx)
			{				
				FillMessageObject("ep_ui_prf : GetVariable(sVariable = \"" + sVariable + "\")","ILBO0008",exx.Message);
				throw new Exception(exx.Message,exx);
			}
		}
		/// <summary>
		/// sTargetURL is assigned before the try because an out parameter must be set on every path
		/// out of the method; the result is true with an empty target URL.
		/// </summary>
		public bool PerformTask(string sControlID, string sEventName, string sEventDetails,out string sTargetURL)
		{			
			sTargetURL = "";
			try
			{
				return true;
			}
			catch(Exception exx)
			{				
				FillMessageObject("ep_ui_prf : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")","ILBO0009",exx.Message);
				throw new Exception(exx.Message,exx);
			}
		}
		/// <summary>
		/// Reports exactly one instance for any link and data item name, including names this
		/// screen has no data for.
		/// </summary>
		public long GetDataItemInstances(string sLinkID,string sDataItemName)
		{
			try
			{
				return 1;
			}
			catch(Exception exx)
			{				
				FillMessageObject("ep_ui_prf : GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")","ILBO0006",exx.Message);
				throw new Exception(exx.Message,exx);
			}
		}

		/// <summary>
		/// Returns true without doing any work.
		/// </summary>
		public bool PreProcess1()
		{
			try
			{
				return true;
			}
			catch(Exception exx)
			{				
				FillMessageObject("ep_ui_prf : PreProcess1()","ILBO0011",exx.Message);
				throw new Exception(exx.Message,exx);
			}
		}
		/// <summary>
		/// Returns true; its failure path records code ILBO0012, in the same pattern as
		/// PreProcess1.
		/// </summary>
		public bool PreProcess2()
		{
			try
			{
				return true;
			}
			catch(Exception exx)
			{				
				FillMessageObject("ep_ui_prf : PreProcess2()","ILBO0012",exx.Message);
				throw new Exception(exx.Message,exx);
			}
		}
		/// <summary>
		/// Returns true; its failure path records code ILBO0013.
		/// </summary>
		public bool PreProcess3()
		{
			try
			{
				return true;
			}
			catch(Exception exx)
			{				
				FillMessageObject("ep_ui_prf : PreProcess3()","ILBO0013",exx.Message);
				throw new Exception(exx.Message,exx);
			}
		}		
		/// <summary>
		/// Empty reset; the catch records code ILBO0002, the same code the ResetControls hooks use.
		/// </summary>
		public void ResetControls()
		{
			try
			{

			}
			catch(Exception exx)
			{				
				FillMessageObject("ep_ui_prf : ResetControls()","ILBO0002",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}		
		/// <summary>
		/// Fills nothing into nodeScreenInfo; the node comes back exactly as the caller passed it.
		/// </summary>
		public void GetScreenData(string sTabName,XmlNode nodeScreenInfo)
		{
			try
			{				

			}
			catch(Exception exx)
			{				
				FillMessageObject("ep_ui_prf : GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\")","ILBO0016",exx.Message);
				throw new Exception(exx.Message,exx);
			}
	
		}
		/// <summary>
		/// Takes a tab, a task name and screen XML and changes none of them.
		/// </summary>
		public void GetTaskData(string sTabName,string sTaskName,XmlNode nodeScreenInfo)
		{
			try
			{				

			}
			catch(Exception exx)
			{				
				FillMessageObject("ep_ui_prf : GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )","ILBO0017",exx.Message);
				throw new Exception(exx.Message,exx);
			}
		}
		/// <summary>
		/// Returns an empty string for any tab name, so no display URL is supplied.
		/// </summary>
		public string GetDisplayURL(string sTabName)
		{			
			try
			{

				return "";
			}
			catch(Exception exx)
			{				
				FillMessageObject("ep_ui_prf : GetDisplayURL(sTabName = \"" + sTabName + "\")","ILBO0018",exx.Message);
				throw new Exception(exx.Message,exx);
			}
		}

		/// <summary>
		/// Discards the name and value; nothing is kept for a later GetContextValue to find.
		/// </summary>
		public void SetContextValue(string sContextName,Object sContextValue)
		{			
			try
			{				
			}
			catch(Exception exx)
			{				
				// sContextValue is concatenated as an object, so its ToString text goes into the
				// message, and a null value adds nothing between the equals sign and the closing
				// parenthesis.
				FillMessageObject("ep_ui_prf : SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = " + sContextValue + ")","ILBO0015",exx.Message);
				throw new Exception(exx.Message,exx);						
			}

		}

		/// <summary>
		/// Returns a boxed true for any context name, unlike the GetContextValue hooks further
		/// down, which return null.
		/// </summary>
		public Object GetContextValue(string sContextName)
		{
			try
			{				
					return true;
			}
			catch(Exception exx)
			{				
				FillMessageObject("ep_ui_prf : GetContextValue(sContextName = \"" + sContextName + "\")","ILBO0014",exx.Message);
				throw new Exception(exx.Message,exx);
			}		
		}
		
		#endregion

		#region IServiceImplementation Members
		#region BeforeAfterFunctions of Constructor

		/// <summary>
		/// The four Constructor hooks return true. Their catch blocks rethrow wrapped without
		/// calling FillMessageObject, so a failure here adds no entry to the session message list.
		/// </summary>
		public bool Constructor_Start(ref Hashtable htContextItems)
		{
			try
			{					
				return true;
			}
			catch(Exception exx)
			{
				throw new Exception(exx.Message,exx);
			}
		}						
		/// <summary>
		/// Hook point after view information is added during construction; returns true and leaves
		/// htContextItems as passed.
		/// </summary>
		public bool Constructor_After_AddViewInfo(ref Hashtable htContextItems)
		{
			try
			{					
				return true;
			}
			catch(Exception exx)
			{
				throw new Exception(exx.Message,exx);
			}
		}								
		/// <summary>
		/// Hook point after controls are initialised during construction; returns true.
		/// </summary>
		public bool Constructor_After_InitializeControls(ref Hashtable htContextItems)
		{
			try
			{					
				return true;
			}
			catch(Exception exx)
			{
				throw new Exception(exx.Message,exx);
			}
		}
		/// <summary>
		/// Last construction hook; returns true with the context table untouched.
		/// </summary>
		public bool Constructor_End(ref Hashtable htContextItems)
		{
			try
			{					
				return true;
			}
			catch(Exception exx)
			{
				throw new Exception(exx.Message,exx);
			}
		}		
		#endregion
		
		#region BeforeAfterFunctions of InitializeControls

		/// <summary>
		/// The InitializeControls hooks all record code ILBO0001 with the same method text, so an
		/// entry does not show which of the three failed.
		/// </summary>
		public void InitializeControls_Start(ref Hashtable htContextItems)
		{
			try
			{				

			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : InitializeControls()","ILBO0001",exx.Message);
				throw new Exception(exx.Message,exx);
			}


		}				
		/// <summary>
		/// Closing hook for control initialisation; empty, and it records failures with the same
		/// label and code as the start hook.
		/// </summary>
		public void InitializeControls_End(ref Hashtable htContextItems)
		{
			try
			{				

			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : InitializeControls()","ILBO0001",exx.Message);
				throw new Exception(exx.Message,exx);
			}


		}
		/// <summary>
		/// The failing exception arrives by ref as exx, so the catch variable is named exxx: C#
		/// rejects a catch variable that reuses a parameter name in scope.
		/// </summary>
		public void InitializeControls_ErrHdlr(ref Hashtable htContextItems, ref Exception exx)
		{
			try
			{				

			}
			catch(Exception exxx)
			{				
				FillMessageObject("wcmntempassnmain : InitializeControls()","ILBO0001",exxx.Message);
				throw new Exception(exxx.Message,exxx);
			}
		}

		#endregion

		#region BeforeAfterFunctions of ResetControls
		/// <summary>
		/// The ResetControls hooks record code ILBO0002, matching the base ResetControls member.
		/// </summary>
		public void ResetControls_Start(ref Hashtable htContextItems)
		{
			try
			{

			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : ResetControls()","ILBO0002",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}		
		/// <summary>
		/// Closing hook for reset; empty body.
		/// </summary>
		public void ResetControls_End(ref Hashtable htContextItems)
		{
			try
			{

			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : ResetControls()","ILBO0002",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}
		/// <summary>
		/// Receives the reset failure by ref; a body here could replace the exception object the
		/// caller continues with.
		/// </summary>
		public void ResetControls_ErrHdlr(ref Hashtable htContextItems,ref Exception exx)
		{
			try
			{

			}
			catch(Exception exxx)
			{				
				FillMessageObject("wcmntempassnmain : ResetControls()","ILBO0002",exxx.Message);
				throw new Exception(exxx.Message,exxx);
			}

		}

		#endregion
		#region BeforeAfterFunctions of AddViewInfo
		/// <summary>
		/// The AddViewInfo hooks record code ILBO0003 under the text AddViewInfo().
		/// </summary>
		public void AddViewInfo_Start(ref Hashtable htContextItems)
		{						
			try
			{				

			}
			catch(Exception exx)
			{					
				FillMessageObject("wcmntempassnmain : AddViewInfo()","ILBO0003",exx.Message);
				throw new Exception(exx.Message,exx);
			}


		}
		/// <summary>
		/// Receives the session manager and context by ref, so an assignment to either parameter
		/// here would change the references the caller goes on to use.
		/// </summary>
		public void AddViewInfo_After_Context(ref Hashtable htContextItems, ref ISessionManager ISManager, ref IContext ISMContext)
		{			
			try
			{				
			}
			catch(Exception exx)
			{					
				FillMessageObject("wcmntempassnmain : AddViewInfo()","ILBO0003",exx.Message);
				throw new Exception(exx.Message,exx);
			}


		}
		/// <summary>
		/// Closing AddViewInfo hook with the same ref session manager and context; empty body.
		/// </summary>
		public void AddViewInfo_End(ref Hashtable htContextItems, ref ISessionManager ISManager, ref IContext ISMContext)
		{
			try
			{				
			}
			catch(Exception exx)
			{					
				FillMessageObject("wcmntempassnmain : AddViewInfo()","ILBO0003",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}
		/// <summary>
		/// Error hook for AddViewInfo; gets the failure plus the session manager and context, and
		/// uses exxx for its own catch to avoid the parameter name exx.
		/// </summary>
		public void AddViewInfo_ErrHdlr(ref Hashtable htContextItems, ref ISessionManager ISManager, ref IContext ISMContext, ref Exception exx)
		{			
			try
			{				

			}
			catch(Exception exxx)
			{				
				FillMessageObject("wcmntempassnmain : AddViewInfo()","ILBO0003",exxx.Message);
				throw new Exception(exxx.Message,exxx);
			}


		}
		#endregion
		#region BeforeAfterFunctions of GetControl
		/// <summary>
		/// sControlID is passed by ref, so a hook body could rewrite the ID the caller looks up; it
		/// returns null here.
		/// </summary>
		public IControl GetControl_Start(ref Hashtable htContextItems, ref string sControlID)
		{
			try
			{
				return null;

			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : GetControl(sControlID = \"" + sControlID + "\")","ILBO0004",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}
		/// <summary>
		/// Returns null as the control found after lookup.
		/// </summary>
		public IControl GetControl_End(ref Hashtable htContextItems, ref string sControlID)
		{
			try
			{
				return null;
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : GetControl(sControlID = \"" + sControlID + "\")","ILBO0004",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}
		/// <summary>
		/// Error hook for control lookup; returns null and leaves the passed exception as it is.
		/// </summary>
		public IControl GetControl_ErrHdlr(ref Hashtable htContextItems, ref string sControlID, ref Exception exx)
		{
			try
			{
				return null;

			}
			catch(Exception exxx)
			{				
				FillMessageObject("wcmntempassnmain : GetControl(sControlID = \"" + sControlID + "\")","ILBO0004",exxx.Message);
				throw new Exception(exxx.Message,exxx);
			}

		}
		#endregion
		#region BeforeAfterFunctions of GetDataItem
		/// <summary>
		/// Parameter order here puts htContextItems last, unlike most other hooks, where the
		/// context table comes first or follows the operation's own arguments.
		/// </summary>
		public string GetDataItem_Start(ref string sLinkID, ref string sDataItemName, ref long nInstance, ref Hashtable htContextItems)
		{
			try
			{
			
				return "";
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : GetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ")","ILBO0005",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}
		/// <summary>
		/// Returns an empty string as the data item value after lookup.
		/// </summary>
		public string GetDataItem_End(ref string sLinkID, ref string sDataItemName, ref long nInstance, ref Hashtable htContextItems)
		{
			try
			{

				return "";
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : GetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ")","ILBO0005",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}		
		/// <summary>
		/// Error hook for data item reads; returns an empty string.
		/// </summary>
		public string GetDataItem_ErrHdlr(ref string sLinkID, ref string sDataItemName, ref long nInstance, ref Hashtable htContextItems, ref Exception exx)
		{
			try
			{

				return "";
			}
			catch(Exception exxx)
			{				
				FillMessageObject("wcmntempassnmain : GetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ")","ILBO0005",exxx.Message);
				throw new Exception(exxx.Message,exxx);
			}

		}			
		#endregion

		#region BeforeAfterFunctions of GetDataItemInstances
		/// <summary>
		/// Returns 1, matching the instance count the base GetDataItemInstances reports.
		/// </summary>
		public long GetDataItemInstances_Start(ref string sLinkID, ref string sDataItemName, ref Hashtable htContextItems)
		{
			try
			{
				
				return 1;
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")","ILBO0006",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}				
		/// <summary>
		/// Returns 1 as the final instance count.
		/// </summary>
		public long GetDataItemInstances_End(ref string sLinkID, ref string sDataItemName, ref Hashtable htContextItems)
		{
			try
			{

				return 1;
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")","ILBO0006",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}		
		/// <summary>
		/// Error hook for instance counts; returns 1 rather than 0 even on the failure path.
		/// </summary>
		public long GetDataItemInstances_ErrHdlr(ref string sLinkID, ref string sDataItemName, ref Hashtable htContextItems, ref Exception exx)
		{
			try
			{

				return 1;
			}
			catch(Exception exxx)
			{				
				FillMessageObject("wcmntempassnmain : GetDataItemInstances(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\")","ILBO0006",exxx.Message);
				throw new Exception(exxx.Message,exxx);
			}

		}				
		#endregion
		#region BeforeAfterFunctions of SetDataItem
		/// <summary>
		/// sValue is by ref, so a body here could change the value before it is stored; empty now.
		/// </summary>
		public void SetDataItem_Start(ref string sLinkID, ref string sDataItemName, ref long nInstance, ref string sValue, ref Hashtable htContextItems)
		{
			try
			{				
				
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : SetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")","ILBO0007",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}				
		/// <summary>
		/// Closing hook for data item writes; empty body.
		/// </summary>
		public void SetDataItem_End(ref string sLinkID, ref string sDataItemName, ref long nInstance, ref string sValue, ref Hashtable htContextItems)
		{
			try
			{				
				
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : SetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")","ILBO0007",exx.Message);
				throw new Exception(exx.Message,exx);
			}
		
		}
		/// <summary>
		/// The incoming failure is named ex, which leaves exx free for this method's own catch
		/// variable.
		/// </summary>
		public void SetDataItem_ErrHdlr(ref string sLinkID, ref string sDataItemName, ref long nInstance, ref string sValue, ref Hashtable htContextItems, ref Exception ex)
		{
			try
			{				
				
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : SetDataItem(sLinkID = \"" + sLinkID + "\", sDataItemName = \"" + sDataItemName + "\", nInstance = " + nInstance + ", sValue = \"" + sValue + "\")","ILBO0007",exx.Message);
				throw new Exception(exx.Message,exx);
			}
		
		}
		#endregion

		#region BeforeAfterFunctions of GetVariable
		/// <summary>
		/// Overloads GetVariable: the ref parameters and the extra context table give it a
		/// different signature from the interface member above, and it also returns null.
		/// </summary>
		public IGlobalVariable GetVariable(ref string sVariable, ref Hashtable htContextItems)
		{
			try
			{
				return null;
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : GetVariable(sVariable = \"" + sVariable + "\")","ILBO0008",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}			
		#endregion

		#region BeforeAfterFunctions of PerformTask
		/// <summary>
		/// Unlike most hooks, the PerformTask hooks catch, record code ILBO0009 and return false
		/// instead of rethrowing, so a failure reaches the caller as a false result.
		/// </summary>
		public bool PerformTask_Start(string sControlID, string sEventName, string sEventDetails,out string sTargetURL, ref Hashtable htContextItems)
		{			
			sTargetURL = "";
			try
			{
				return true;
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")","ILBO0009",exx.Message);
				// A false result is the only failure signal from this hook; the exception itself
				// is not passed on.
				return false;
			}

		}		
		/// <summary>
		/// Receives the context, session manager, message object, screen launcher and data broker
		/// by ref; returns true with an empty target URL.
		/// </summary>
		public bool PerformTask_After_Context(string sControlID, string sEventName, string sEventDetails,out string sTargetURL, ref Hashtable htContextItems, ref IContext ISMContext, ref ISessionManager ISManager, ref IMessage IMsg, ref IScreenObjectLauncher IHandler, ref IDataBroker IDBroker)
		{			
			sTargetURL = "";
			try
			{
				return true;
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")","ILBO0009",exx.Message);
				return false;
			}

		}		
		/// <summary>
		/// Hook point before the service runs; sTargetURL must be set first because it is an out
		/// parameter and the catch path returns too.
		/// </summary>
		public bool PerformTask_Before_ExecuteService(string sControlID, string sEventName, string sEventDetails,out string sTargetURL, ref Hashtable htContextItems, ref IContext ISMContext, ref ISessionManager ISManager, ref IMessage IMsg, ref IScreenObjectLauncher IHandler, ref IDataBroker IDBroker)
		{			
			sTargetURL = "";
			try
			{
				return true;
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")","ILBO0009",exx.Message);
				return false;
			}

		}
		/// <summary>
		/// bServiceResult arrives by ref, so a body here could read or overwrite the service
		/// outcome; returns true.
		/// </summary>
		public bool PerformTask_After_ExecuteService(string sControlID, string sEventName, string sEventDetails,out string sTargetURL, ref Hashtable htContextItems, ref IContext ISMContext, ref ISessionManager ISManager, ref IMessage IMsg, ref IScreenObjectLauncher IHandler, ref IDataBroker IDBroker, ref bool bServiceResult)
		{			
			sTargetURL = "";
			try
			{

				return true;
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")","ILBO0009",exx.Message);
				return false;
			}

		}
		/// <summary>
		/// Closing PerformTask hook; carries the same service result flag by ref and returns true.
		/// </summary>
		public bool PerformTask_End(string sControlID, string sEventName, string sEventDetails,out string sTargetURL, ref Hashtable htContextItems, ref IContext ISMContext, ref ISessionManager ISManager, ref IMessage IMsg, ref IScreenObjectLauncher IHandler, ref IDataBroker IDBroker, ref bool bServiceResult)
		{			
			sTargetURL = "";
			try
			{

				return true;
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")","ILBO0009",exx.Message);
				return false;
			}

		}
		/// <summary>
		/// Error hook for PerformTask; returns true and leaves the exception passed in ex as it is.
		/// </summary>
		public bool PerformTask_ErrHdlr(string sControlID, string sEventName, string sEventDetails,out string sTargetURL, ref Hashtable htContextItems, ref Exception ex)
		{			
			sTargetURL = "";
			try
			{			
		
				return true;
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : PerformTask(sControlID = \"" + sControlID + "\",  sEventName = \"" + sEventName + "\", sEventDetails = \"" + sEventDetails + "\")","ILBO0009",exx.Message);
				return false;
			}

		}		
		#endregion

		#region BeforeAfterFunctions of UpdateScreenData
		/// <summary>
		/// The UpdateScreenData hooks record code ILBO0010 and embed the node's OuterXml in the
		/// message.
		/// </summary>
		public void UpdateScreenData_Start(ref string sTabName, ref XmlNode nodeScreenInfo, ref Hashtable htContextItems)
		{	
			try
			{				

			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")","ILBO0010",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}
		/// <summary>
		/// Hook point for the tab-name branch of a screen update; receives the tab name by ref and
		/// does nothing.
		/// </summary>
		public void UpdateScreenData_Inside_SelectCase_TabName(ref string sTabName, ref XmlNode nodeScreenInfo, ref Hashtable htContextItems)
		{	
			try
			{				
				
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")","ILBO0010",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}
		/// <summary>
		/// Closing hook for screen updates; empty body.
		/// </summary>
		public void UpdateScreenData_End(ref string sTabName, ref XmlNode nodeScreenInfo, ref Hashtable htContextItems)
		{	
			try
			{				

			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")","ILBO0010",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}
		/// <summary>
		/// Error hook for screen updates; empty body, failure text built the same way as the other
		/// UpdateScreenData hooks.
		/// </summary>
		public void UpdateScreenData_ErrHdlr(ref string sTabName, ref XmlNode nodeScreenInfo, ref Hashtable htContextItems,ref Exception ex)
		{	
			try
			{				

			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : UpdateScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo =\"" + nodeScreenInfo.OuterXml + "\")","ILBO0010",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}
		#endregion							

		#region BeforeAfterFunctions of PreProcess1
		/// <summary>
		/// The PreProcess1 hooks return true and record code ILBO0011 on failure.
		/// </summary>
		public bool PreProcess1_Start(ref Hashtable htContextItems)
		{
			try
			{
				return true;
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : PreProcess1()","ILBO0011",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}

		/// <summary>
		/// Closing PreProcess1 hook; returns true.
		/// </summary>
		public bool PreProcess1_End(ref Hashtable htContextItems)
		{
			try
			{
				return true;
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : PreProcess1()","ILBO0011",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}
		/// <summary>
		/// Error hook for PreProcess1; returns true after receiving the failure by ref.
		/// </summary>
		public bool PreProcess1_ErrHdlr(ref Hashtable htContextItems,ref Exception ex)
		{
			try
			{
				return true;
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : PreProcess1()","ILBO0011",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}		
		#endregion

		#region BeforeAfterFunctions of PreProcess2
		/// <summary>
		/// The PreProcess2 hooks record code ILBO0012; this set adds an _After_ExecuteService point
		/// between start and end.
		/// </summary>
		public bool PreProcess2_Start(ref Hashtable htContextItems)
		{
			try
			{
				return true;
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : PreProcess2()","ILBO0012",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}
		/// <summary>
		/// Hook point after the PreProcess2 service call; returns true.
		/// </summary>
		public bool PreProcess2_After_ExecuteService(ref Hashtable htContextItems)
		{
			try
			{
				return true;
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : PreProcess2()","ILBO0012",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}
		/// <summary>
		/// Closing PreProcess2 hook; returns true.
		/// </summary>
		public bool PreProcess2_End(ref Hashtable htContextItems)
		{
			try
			{
				return true;
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : PreProcess2()","ILBO0012",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}
		/// <summary>
		/// Error hook for PreProcess2; returns true.
		/// </summary>
		public bool PreProcess2_ErrHdlr(ref Hashtable htContextItems,ref Exception ex)
		{
			try
			{
				return true;
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : PreProcess2()","ILBO0012",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}
		#endregion

		#region BeforeAfterFunctions of PreProcess3
		/// <summary>
		/// The PreProcess3 hooks record code ILBO0013 and have the same four points as PreProcess2.
		/// </summary>
		public bool PreProcess3_Start(ref Hashtable htContextItems)
		{
			try
			{
				return true;
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : PreProcess3()","ILBO0013",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}
		/// <summary>
		/// Hook point after the PreProcess3 service call; returns true.
		/// </summary>
		public bool PreProcess3_After_ExecuteService(ref Hashtable htContextItems)
		{
			try
			{
				return true;
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : PreProcess3()","ILBO0013",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}
		/// <summary>
		/// Closing PreProcess3 hook; returns true.
		/// </summary>
		public bool PreProcess3_End(ref Hashtable htContextItems)
		{
			try
			{
				return true;
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : PreProcess3()","ILBO0013",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}
		/// <summary>
		/// Error hook for PreProcess3; returns true.
		/// </summary>
		public bool PreProcess3_ErrHdlr(ref Hashtable htContextItems,ref Exception ex)
		{
			try
			{
				return true;
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : PreProcess3()","ILBO0013",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}
		#endregion
		
		#region BeforeAfterFunctions of GetContextValue
		/// <summary>
		/// Returns null for any context name, while the base GetContextValue returns true.
		/// </summary>
		public Object GetContextValue_Start(ref string sContextName, ref Hashtable htContextItems)
		{
			try
			{				
				return null;
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : GetContextValue(sContextName = \"" + sContextName + "\")","ILBO0014",exx.Message);
				throw new Exception(exx.Message,exx);
			}
			
		}		
		/// <summary>
		/// Returns null as the closing value for a context read.
		/// </summary>
		public Object GetContextValue_End(ref string sContextName, ref Hashtable htContextItems)
		{
			try
			{				
				return null;
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : GetContextValue(sContextName = \"" + sContextName + "\")","ILBO0014",exx.Message);
				throw new Exception(exx.Message,exx);
			}
			
		}
		/// <summary>
		/// Error hook for context reads; returns null.
		/// </summary>
		public Object GetContextValue_ErrHdlr(ref string sContextName, ref Hashtable htContextItems,ref Exception ex)
		{
			try
			{				
                return null;
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : GetContextValue(sContextName = \"" + sContextName + "\")","ILBO0014",exx.Message);
				throw new Exception(exx.Message,exx);
			}
			
		}			
		#endregion						

		#region BeforeAfterFunctions of SetContextValue
		/// <summary>
		/// sContextValue is an object passed by ref, so a body could swap in a different value of
		/// any type before it is stored.
		/// </summary>
		public void SetContextValue_Start(ref string sContextName,ref Object sContextValue, ref Hashtable htContextItems)
		{			
			try
			{				
				
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = " + sContextValue + ")","ILBO0015",exx.Message);
				throw new Exception(exx.Message,exx);						
			}
			
		}		
		/// <summary>
		/// Closing hook for context writes; empty body.
		/// </summary>
		public void SetContextValue_End(ref string sContextName,ref Object sContextValue, ref Hashtable htContextItems)
		{			
			try
			{								
				
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = " + sContextValue + ")","ILBO0015",exx.Message);
				throw new Exception(exx.Message,exx);						
			}
			
		}
		/// <summary>
		/// Error hook for context writes; empty body, failure recorded under ILBO0015.
		/// </summary>
		public void SetContextValue_ErrHdlr(ref string sContextName,ref Object sContextValue, ref Hashtable htContextItems, ref Exception ex)
		{			
			try
			{				
				
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : SetContextValue(sContextName = \"" + sContextName + "\", sContextValue = " + sContextValue + ")","ILBO0015",exx.Message);
				throw new Exception(exx.Message,exx);						
			}
			
		}	
		#endregion

		#region BeforeAfterFunctions of GetScreenData
		/// <summary>
		/// The GetScreenData hooks record code ILBO0016 and serialise the whole node into the
		/// message.
		/// </summary>
		public void GetScreenData_Start(ref string sTabName, ref XmlNode nodeScreenInfo, ref Hashtable htContextItems)
		{	
			try
			{				

			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\")","ILBO0016",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}
		/// <summary>
		/// Closing hook for screen reads; empty body.
		/// </summary>
		public void GetScreenData_End(ref string sTabName, ref XmlNode nodeScreenInfo, ref Hashtable htContextItems)
		{	
			try
			{				

			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\")","ILBO0016",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}
		/// <summary>
		/// Error hook for screen reads; empty body.
		/// </summary>
		public void GetScreenData_ErrHdlr(ref string sTabName, ref XmlNode nodeScreenInfo, ref Hashtable htContextItems, ref Exception ex)
		{	
			try
			{				

			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : GetScreenData(sTabName = \"" + sTabName + "\", nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\")","ILBO0016",exx.Message);
				throw new Exception(exx.Message,exx);
			}

		}
		#endregion
		#region BeforeAfterFunctions of GetTaskData
		/// <summary>
		/// The GetTaskData hooks take no context table, only the tab, task name and node by ref;
		/// failures record code ILBO0017.
		/// </summary>
		public void GetTaskData_Start(ref string sTabName, ref string sTaskName, ref XmlNode nodeScreenInfo)
		{				
			try
			{				

			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )","ILBO0017",exx.Message);
				throw new Exception(exx.Message,exx);
			}
		}
		/// <summary>
		/// Closing hook for task data; empty body.
		/// </summary>
		public void GetTaskData_End(ref string sTabName, ref string sTaskName, ref XmlNode nodeScreenInfo)
		{				
			try
			{				

			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )","ILBO0017",exx.Message);
				throw new Exception(exx.Message,exx);
			}
		}
		/// <summary>
		/// Error hook for task data; empty body.
		/// </summary>
		public void GetTaskData_ErrHdlr(ref string sTabName, ref string sTaskName, ref XmlNode nodeScreenInfo, ref Exception ex)
		{				
			try
			{				

			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : GetTaskData(sTabName = \"" + sTabName + "\", sTaskName = \"" + sTaskName + "\",  nodeScreenInfo = \"" + nodeScreenInfo.OuterXml + "\" )","ILBO0017",exx.Message);
				throw new Exception(exx.Message,exx);
			}
		}
		#endregion
		#region BeforeAfterFunctions of GetDisplayURL
		/// <summary>
		/// The GetDisplayURL hooks take only the tab name by ref and return an empty string;
		/// failures record code ILBO0018.
		/// </summary>
		public string GetDisplayURL_Start(ref string sTabName)
		{			
			try
			{

				return "";
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : GetDisplayURL(sTabName = \"" + sTabName + "\")","ILBO0018",exx.Message);
				throw new Exception(exx.Message,exx);
			}
		}
		/// <summary>
		/// Returns an empty string as the final display URL.
		/// </summary>
		public string GetDisplayURL_End(ref string sTabName)
		{			
			try
			{

				return "";
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : GetDisplayURL(sTabName = \"" + sTabName + "\")","ILBO0018",exx.Message);
				throw new Exception(exx.Message,exx);
			}
		}
		/// <summary>
		/// Error hook for the display URL; returns an empty string.
		/// </summary>
		public string GetDisplayURL_ErrHdlr(ref string sTabName, ref Exception ex)
		{			
			try
			{

				return "";
			}
			catch(Exception exx)
			{				
				FillMessageObject("wcmntempassnmain : GetDisplayURL(sTabName = \"" + sTabName + "\")","ILBO0018",exx.Message);
				throw new Exception(exx.Message,exx);
			}
		}
		#endregion
        #region BeforeAfterFunctions of ExecuteService
        /// <summary>
        /// The ExecuteService hooks take the service name by ref, return true and record code
        /// ILBO0019 on failure.
        /// </summary>
        public bool ExecuteService_Start(ref string sServiceName)
        {
            try
            {
                return true;
            }
            catch (Exception exx)
            {
                FillMessageObject("wcmntempassnmain : ExecuteService(sServiceName = \"" + sServiceName + "\")", "ILBO0019", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }
        /// <summary>
        /// Closing hook for service execution; returns true.
        /// </summary>
        public bool ExecuteService_End(ref string sServiceName)
        {
            try
            {
                return true;
            }
            catch (Exception exx)
            {
                FillMessageObject("wcmntempassnmain : ExecuteService(sServiceName = \"" + sServiceName + "\")", "ILBO0019", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }
        /// <summary>
        /// Error hook for service execution; returns true and leaves ex as passed.
        /// </summary>
        public bool ExecuteService_ErrHdlr(ref string sServiceName, ref Exception ex)
        {
            try
            {
                return true;
            }
            catch (Exception exx)
            {
                FillMessageObject("wcmntempassnmain : ExecuteService(sServiceName = \"" + sServiceName + "\")", "ILBO0019", exx.Message);
                throw new Exception(exx.Message, exx);
            }
        }
        #endregion
		#region ErrorMessaging
		/// <summary>
		/// Appends one error entry to the session's message object. It takes the method text, the
		/// error code and the exception message, and it never throws.
		/// </summary>
		public void FillMessageObject(string sMethod, string sErrNumber, string sErrMessage)
		{
			// The empty catch drops any failure while recording: a missing HttpContext, no session
			// entry or an entry that is not an ISessionManager. The caller's own rethrow or false
			// return then still runs.
			try
			{
                // The cast fails with InvalidCastException if the entry holds another type, and a
                // missing entry gives null, which fails on the next call; both are absorbed by the
                // catch.
                ISessionManager ISManager = (ISessionManager)(System.Web.HttpContext.Current.Session["SessionManager"]);
				IMessage IMsg = ISManager.GetMessageObject();	
				// Passes the code first, then the message and the method text, with an empty
				// string and the literal "5" as the last two arguments.
				IMsg.AddMessage(sErrNumber,sErrMessage,sMethod,String.Empty,"5");									
			}
			catch(Exception)
			{
				
			}
		}		
		#endregion
		
		#endregion	
	}
}
