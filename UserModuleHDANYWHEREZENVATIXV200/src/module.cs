/*
 * Bridges a SIMPL+ module's signals to an HDAnywhereClient. Digital and analog inputs become
 * client commands, and client callbacks drive status outputs. LogosSimplSharpInitialize creates
 * the client, and LogosSplusInitialize builds and registers every signal and attaches one handler
 * per event kind. FunctionMain then wires the client's response and licence delegates and calls
 * Initialise with the IP address and offline key parameters. Array-input handlers find the element
 * that fired by its 1-based index and send that index, with a fixed state or the element's current
 * analog value, to the client. Results return through the two delegates, which copy the client's
 * flags onto four digital outputs and the response text onto a string output.
 */
using System;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;
using Crestron.SimplSharp;
using Zenvatix.SimplSharp.HDAnywhere;

namespace UserModule_HDANYWHERE__ZENVATIX__V2_00
{
    /// <summary>
    /// Module class whose signal handlers, parameters and client reference are all instance
    /// members, so each placed module instance drives its own HDAnywhereClient.
    /// </summary>
    public class UserModuleClass_HDANYWHERE__ZENVATIX__V2_00 : SplusObject
    {
        // Use class to Apply a cCriticalSection object to methods
        static CCriticalSection g_criticalSection = new CCriticalSection( );

        // Class to implement critical sections so that one routine cannot
        // be entered by multiple triggers at the same time, CritcalSection methods.
        public class __CEvent__ : CEvent
        {
            public __CEvent__() { }
            public new void Close() { base.Close(); }
            /// <summary>
            /// Converts the boolean result to 1 or 0 so SIMPL+ code can test it as an integer; Set
            /// and Wait below follow the same mapping.
            /// </summary>
            public new int Reset() { if (base.Reset()) return 1; else return 0; }
            public new int Set() { if (base.Set()) return 1; else return 0; }
            /// <summary>
            /// Returns 1 if the event was signalled within timeOutInMs milliseconds, otherwise 0.
            /// </summary>
            public new int Wait(int timeOutInMs) { if (base.Wait(timeOutInMs)) return 1; else return 0; }
        }

        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public new void Close() { base.Close(); }
            public new void ReleaseMutex() { base.ReleaseMutex(); }
            /// <summary>
            /// Returns 1 when the mutex was acquired and 0 when it was not, matching the integer
            /// style of the event wrapper.
            /// </summary>
            public new int WaitForMutex()
            { if(base.WaitForMutex()) return 1; else return 0;}
        }

		/// <summary>
		/// Callback registered as HandleHDAnywhereResponse in FunctionMain; the client calls it
		/// with its reply text. It publishes the text, then refreshes REQUESTOK and REQUESTERR from
		/// the client's current state. There is no catch block here, so an exception raised inside
		/// goes back to the client that made the call, and ObjectFinallyHandler still runs.
		/// </summary>
		public void ONHDANYWHERERESPONSE(SimplSharpString RESPONSEDATA)
		{
			// ASCII buffer declared with a capacity of 256 characters, used only to carry the
			// reply text to the string output.
			CrestronString LOCALRESPONSE = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
			try
			{
				// Callbacks from the client use the delegate thread start variant, while the
				// signal handlers below use SplusThreadStartCode with their event arguments.
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 83;
				// The reply arrives as a SimplSharpString and is turned into a CrestronString
				// before StringOutput.UpdateValue receives it.
				LOCALRESPONSE = (CrestronString) ( RESPONSEDATA .ToString ( ) ) ; 
				__context__.SourceCodeLine = 84;
				RESPONSE__DOLLAR__  .UpdateValue ( LOCALRESPONSE  ) ; 
				__context__.SourceCodeLine = 86;
				// Any positive value from IsRequestOk drives the output high; zero or a negative
				// value drives it low.
				if ( Functions.TestForTrue  ( Functions.BoolToInt ( G_HDANYWHERECLIENT.IsRequestOk( ) > 0 )  ) ) 
					{ 
					__context__.SourceCodeLine = 88;
					REQUESTOK  .Value = (ushort) ( 1 ) ; 
					} 
				else 
					{ 
					__context__.SourceCodeLine = 92;
					REQUESTOK  .Value = (ushort) ( 0 ) ; 
					} 
					
				__context__.SourceCodeLine = 95;
				// Tested independently of IsRequestOk, so both outputs may be high or both low at
				// once if the client reports it that way.
				if ( Functions.TestForTrue  ( Functions.BoolToInt ( G_HDANYWHERECLIENT.IsRequestErr( ) > 0 )  ) ) 
					{ 
					__context__.SourceCodeLine = 97;
					REQUESTERR  .Value = (ushort) ( 1 ) ; 
					} 
				else 
					{ 
					__context__.SourceCodeLine = 101;
					REQUESTERR  .Value = (ushort) ( 0 ) ; 
					} 
					
					
			}
			finally { ObjectFinallyHandler(); }
		} 

		/// <summary>
		/// Callback registered as HandleHDAnywhereLicenceInfo; it takes no arguments and reads the
		/// licence state back from the client. Each run rewrites both LICENCEISOK and
		/// TRIALMODEACTIVE, so the outputs always reflect the latest query rather than latching.
		/// </summary>
		public void ONHDANYWHERELICENCEINFO()
		{
			try
			{
				SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
				
				__context__.SourceCodeLine = 107;
				// A positive IsLicenceOk gives 1, anything else 0; the trial check below applies
				// the same rule to InTrialMode.
				if ( Functions.TestForTrue  ( Functions.BoolToInt ( G_HDANYWHERECLIENT.IsLicenceOk( ) > 0 )  ) ) 
					{ 
					__context__.SourceCodeLine = 109;
					LICENCEISOK  .Value = (ushort) ( 1 ) ; 
					} 
				else 
					{ 
					__context__.SourceCodeLine = 113;
					LICENCEISOK  .Value = (ushort) ( 0 ) ; 
					} 
					
				__context__.SourceCodeLine = 116;
				if ( Functions.TestForTrue  ( Functions.BoolToInt ( G_HDANYWHERECLIENT.InTrialMode( ) > 0 )  ) ) 
					{ 
					__context__.SourceCodeLine = 118;
					TRIALMODEACTIVE  .Value = (ushort) ( 1 ) ; 
					} 
				else 
					{ 
					__context__.SourceCodeLine = 122;
					TRIALMODEACTIVE  .Value = (ushort) ( 0 ) ; 
					} 
					
			}
			finally { ObjectFinallyHandler(); }
		} 

		/// <summary>
		/// Push on POWER_ON sends PowerCmd(1); POWER_OFF below sends PowerCmd(0). Errors are passed
		/// to ObjectCatchHandler so a failing command does not escape the signal event.
		/// </summary>
		object POWER_ON_OnPush_0 ( Object __EventInfo__ )
		{
		Crestron.Logos.SplusObjects.SignalEventArgs __SPLS_TMPVAR__SIG_PUSHEDSIG__0__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
		try
		{
			SplusExecutionContext __context__ = SplusThreadStartCode(__SPLS_TMPVAR__SIG_PUSHEDSIG__0__);
			
			__context__.SourceCodeLine = 132;
			G_HDANYWHERECLIENT . PowerCmd ( (ushort)( 1 )) ; 
		
		
		}
		catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
		finally { ObjectFinallyHandler(__SPLS_TMPVAR__SIG_PUSHEDSIG__0__); }
		return this;
		
	}
	
	object POWER_OFF_OnPush_1 ( Object __EventInfo__ )
	{
	Crestron.Logos.SplusObjects.SignalEventArgs __SPLS_TMPVAR__SIG_PUSHEDSIG__1__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
	try
	{
		SplusExecutionContext __context__ = SplusThreadStartCode(__SPLS_TMPVAR__SIG_PUSHEDSIG__1__);
		
		__context__.SourceCodeLine = 136;
		G_HDANYWHERECLIENT . PowerCmd ( (ushort)( 0 )) ; 
		
		
	}
	catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
	finally { ObjectFinallyHandler(__SPLS_TMPVAR__SIG_PUSHEDSIG__1__); }
	return this;
	
}

/// <summary>
/// REBOOT_POWER sends RebootCmd(0) and REBOOT_OS sends RebootCmd(1); only the argument tells the
/// client which reboot to perform.
/// </summary>
object REBOOT_POWER_OnPush_2 ( Object __EventInfo__ )
{
Crestron.Logos.SplusObjects.SignalEventArgs __SPLS_TMPVAR__SIG_PUSHEDSIG__2__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
try
{
	SplusExecutionContext __context__ = SplusThreadStartCode(__SPLS_TMPVAR__SIG_PUSHEDSIG__2__);
	
	__context__.SourceCodeLine = 140;
	G_HDANYWHERECLIENT . RebootCmd ( (ushort)( 0 )) ; 
	
	
}
catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
finally { ObjectFinallyHandler(__SPLS_TMPVAR__SIG_PUSHEDSIG__2__); }
return this;

}

object REBOOT_OS_OnPush_3 ( Object __EventInfo__ )
{
Crestron.Logos.SplusObjects.SignalEventArgs __SPLS_TMPVAR__SIG_PUSHEDSIG__3__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
try
{
	SplusExecutionContext __context__ = SplusThreadStartCode(__SPLS_TMPVAR__SIG_PUSHEDSIG__3__);
	
	__context__.SourceCodeLine = 144;
	G_HDANYWHERECLIENT . RebootCmd ( (ushort)( 1 )) ; 
	
	
}
catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
finally { ObjectFinallyHandler(__SPLS_TMPVAR__SIG_PUSHEDSIG__3__); }
return this;

}

/// <summary>
/// Shared by every MUTE_OUTPUT element. Pushing sends state 1 and the matching release handler
/// sends state 0, so the mute follows how long the input is held.
/// </summary>
object MUTE_OUTPUT_OnPush_4 ( Object __EventInfo__ )
{
Crestron.Logos.SplusObjects.SignalEventArgs __SPLS_TMPVAR__SIG_PUSHEDSIG__4__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
try
{
	SplusExecutionContext __context__ = SplusThreadStartCode(__SPLS_TMPVAR__SIG_PUSHEDSIG__4__);
	 uint INC  = 0 ;
	
	__context__.SourceCodeLine = 149;
	// GetLastModifiedArrayIndex yields the 1-based element that fired. For example, digital join 6
	// is MUTE_OUTPUT element 3 (joins start at 4), so output 3 is sent.
	INC = (ushort) ( Functions.GetLastModifiedArrayIndex( __SPLS_TMPVAR__SIG_PUSHEDSIG__4__ ) ) ; 
	__context__.SourceCodeLine = 150;
	G_HDANYWHERECLIENT . MuteOutputCmd ( (ushort)( INC ) , (ushort)( 1 )) ; 
	
	
}
catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
finally { ObjectFinallyHandler(__SPLS_TMPVAR__SIG_PUSHEDSIG__4__); }
return this;

}

object MUTE_OUTPUT_OnRelease_5 ( Object __EventInfo__ )
{
Crestron.Logos.SplusObjects.SignalEventArgs __SPLS_TMPVAR__SIG_RELEASEDSIG__0__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
try
{
	SplusExecutionContext __context__ = SplusThreadStartCode(__SPLS_TMPVAR__SIG_RELEASEDSIG__0__);
	 uint INC  = 0 ;
	
	__context__.SourceCodeLine = 155;
	INC = (ushort) ( Functions.GetLastModifiedArrayIndex( __SPLS_TMPVAR__SIG_RELEASEDSIG__0__ ) ) ; 
	__context__.SourceCodeLine = 156;
	G_HDANYWHERECLIENT . MuteOutputCmd ( (ushort)( INC ) , (ushort)( 0 )) ; 
	
	
}
catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
finally { ObjectFinallyHandler(__SPLS_TMPVAR__SIG_RELEASEDSIG__0__); }
return this;

}

/// <summary>
/// Sends the element index together with that element's current analog value. The value is read
/// from the array at the same index, so element 5 set to 2 calls SwitchOutputCmd(5, 2).
/// </summary>
object SWITCH_OUTPUT__POUND___OnChange_6 ( Object __EventInfo__ )
{
Crestron.Logos.SplusObjects.SignalEventArgs __SPLS_TMPVAR__SIG_CHANGEDSIG__0__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
try
{
	SplusExecutionContext __context__ = SplusThreadStartCode(__SPLS_TMPVAR__SIG_CHANGEDSIG__0__);
	 uint INC  = 0 ;
	
	__context__.SourceCodeLine = 161;
	INC = (ushort) ( Functions.GetLastModifiedArrayIndex( __SPLS_TMPVAR__SIG_CHANGEDSIG__0__ ) ) ; 
	__context__.SourceCodeLine = 162;
	G_HDANYWHERECLIENT . SwitchOutputCmd ( (ushort)( INC ), (ushort)( SWITCH_OUTPUT__POUND__[ INC ].UshortValue) ) ; 
	
	
}
catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
finally { ObjectFinallyHandler(__SPLS_TMPVAR__SIG_CHANGEDSIG__0__); }
return this;

}

/// <summary>
/// Same pattern as the switch handler, passing the changed element's level to VolumeOutputCmd
/// without scaling or range checks.
/// </summary>
object VOLUME_OUTPUT__POUND___OnChange_7 ( Object __EventInfo__ )
{
Crestron.Logos.SplusObjects.SignalEventArgs __SPLS_TMPVAR__SIG_CHANGEDSIG__1__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
try
{
	SplusExecutionContext __context__ = SplusThreadStartCode(__SPLS_TMPVAR__SIG_CHANGEDSIG__1__);
	 uint INC  = 0 ;
	
	__context__.SourceCodeLine = 168;
	INC = (ushort) ( Functions.GetLastModifiedArrayIndex( __SPLS_TMPVAR__SIG_CHANGEDSIG__1__ ) ) ; 
	__context__.SourceCodeLine = 169;
	G_HDANYWHERECLIENT . VolumeOutputCmd ( (ushort)( INC ), (ushort)( VOLUME_OUTPUT__POUND__[ INC ].UshortValue) ) ; 
	
	
}
catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
finally { ObjectFinallyHandler(__SPLS_TMPVAR__SIG_CHANGEDSIG__1__); }
return this;

}

/// <summary>
/// Zone mute counterpart of the output mute handlers: push sends state 1 and release sends state 0
/// for the 1-based zone index.
/// </summary>
object MUTE_ZONE_OnPush_8 ( Object __EventInfo__ )
{
Crestron.Logos.SplusObjects.SignalEventArgs __SPLS_TMPVAR__SIG_PUSHEDSIG__4__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
try
{
	SplusExecutionContext __context__ = SplusThreadStartCode(__SPLS_TMPVAR__SIG_PUSHEDSIG__4__);
	 uint INC  = 0 ;
	
	__context__.SourceCodeLine = 175;
	INC = (ushort) ( Functions.GetLastModifiedArrayIndex( __SPLS_TMPVAR__SIG_PUSHEDSIG__4__ ) ) ; 
	__context__.SourceCodeLine = 176;
	G_HDANYWHERECLIENT . MuteZoneCmd ( (ushort)( INC ) , (ushort)( 1 )) ; 
	
	
}
catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
finally { ObjectFinallyHandler(__SPLS_TMPVAR__SIG_PUSHEDSIG__4__); }
return this;

}

object MUTE_ZONE_OnRelease_9 ( Object __EventInfo__ )
{
Crestron.Logos.SplusObjects.SignalEventArgs __SPLS_TMPVAR__SIG_RELEASEDSIG__1__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
try
{
	SplusExecutionContext __context__ = SplusThreadStartCode(__SPLS_TMPVAR__SIG_RELEASEDSIG__1__);
	 uint INC  = 0 ;
	
	__context__.SourceCodeLine = 181;
	INC = (ushort) ( Functions.GetLastModifiedArrayIndex( __SPLS_TMPVAR__SIG_RELEASEDSIG__1__ ) ) ; 
	__context__.SourceCodeLine = 182;
	G_HDANYWHERECLIENT . MuteZoneCmd ( (ushort)( INC ) , (ushort)( 0 )) ; 
	
	
}
catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
finally { ObjectFinallyHandler(__SPLS_TMPVAR__SIG_RELEASEDSIG__1__); }
return this;

}

/// <summary>
/// Zone switch and volume handlers below mirror the output ones, taking the index from the event
/// and the value from the same array element.
/// </summary>
object SWITCH_ZONE__POUND___OnChange_10 ( Object __EventInfo__ )
{
Crestron.Logos.SplusObjects.SignalEventArgs __SPLS_TMPVAR__SIG_CHANGEDSIG__2__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
try
{
	SplusExecutionContext __context__ = SplusThreadStartCode(__SPLS_TMPVAR__SIG_CHANGEDSIG__2__);
	 uint INC  = 0 ;
	
	__context__.SourceCodeLine = 188;
	INC = (ushort) ( Functions.GetLastModifiedArrayIndex( __SPLS_TMPVAR__SIG_CHANGEDSIG__2__ ) ) ; 
	__context__.SourceCodeLine = 189;
	G_HDANYWHERECLIENT . SwitchZoneCmd ( (ushort)( INC ), (ushort)( SWITCH_ZONE__POUND__[ INC ].UshortValue) ) ; 
	
	
}
catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
finally { ObjectFinallyHandler(__SPLS_TMPVAR__SIG_CHANGEDSIG__2__); }
return this;

}

object VOLUME_ZONE__POUND___OnChange_11 ( Object __EventInfo__ )
{
Crestron.Logos.SplusObjects.SignalEventArgs __SPLS_TMPVAR__SIG_CHANGEDSIG__3__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
try
{
	SplusExecutionContext __context__ = SplusThreadStartCode(__SPLS_TMPVAR__SIG_CHANGEDSIG__3__);
	 uint INC  = 0 ;
	
	__context__.SourceCodeLine = 195;
	INC = (ushort) ( Functions.GetLastModifiedArrayIndex( __SPLS_TMPVAR__SIG_CHANGEDSIG__3__ ) ) ; 
	__context__.SourceCodeLine = 196;
	G_HDANYWHERECLIENT . VolumeZoneCmd ( (ushort)( INC ), (ushort)( VOLUME_ZONE__POUND__[ INC ].UshortValue) ) ; 
	
	
}
catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
finally { ObjectFinallyHandler(__SPLS_TMPVAR__SIG_CHANGEDSIG__3__); }
return this;

}

/// <summary>
/// Runs once after initialisation. The delegates are assigned before Initialise, so any response or
/// licence callback the client raises once it starts already has a handler to reach.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        __context__.SourceCodeLine = 205;
        // The casts bind the instance methods above to the client's delegate types, tying the
        // callbacks to this module instance.
        G_HDANYWHERECLIENT . HandleHDAnywhereResponse  = (HDAnywhereClient.HDAnywhereResponseDelegate) (ONHDANYWHERERESPONSE);
        __context__.SourceCodeLine = 206;
        G_HDANYWHERECLIENT . HandleHDAnywhereLicenceInfo  = (HDAnywhereClient.HDAnywhereLicenceDelegate) (ONHDANYWHERELICENCEINFO);
        __context__.SourceCodeLine = 208;
        // Passes the IP address as a SimplSharpString and the offline key as a plain string; both
        // come from the module parameters built in LogosSplusInitialize.
        G_HDANYWHERECLIENT . Initialise ( IPADDR  .ToSimplSharpString ( ) , OPTIONALOFFLINEKEY  .ToString ( ) ) ; 
        
        
    }
    catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    }
    
/// <summary>
/// Creates every signal object with its join number and adds it to the framework's lookup lists,
/// which are keyed by join number. Event handlers are attached only after all arrays exist, because
/// the loops below index into them.
/// </summary>
public override void LogosSplusInitialize()
{
	// Socket info built with a count of 1 is used only to hand its ResolveHostName to
	// InitialParametersClass.
	SocketInfo __socketinfo__ = new SocketInfo( 1, this );
	InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
	_SplusNVRAM = new SplusNVRAM( this );
	
	POWER_ON = new Crestron.Logos.SplusObjects.DigitalInput( POWER_ON__DigitalInput__, this );
	m_DigitalInputList.Add( POWER_ON__DigitalInput__, POWER_ON );
	
	POWER_OFF = new Crestron.Logos.SplusObjects.DigitalInput( POWER_OFF__DigitalInput__, this );
	m_DigitalInputList.Add( POWER_OFF__DigitalInput__, POWER_OFF );
	
	REBOOT_POWER = new Crestron.Logos.SplusObjects.DigitalInput( REBOOT_POWER__DigitalInput__, this );
	m_DigitalInputList.Add( REBOOT_POWER__DigitalInput__, REBOOT_POWER );
	
	REBOOT_OS = new Crestron.Logos.SplusObjects.DigitalInput( REBOOT_OS__DigitalInput__, this );
	m_DigitalInputList.Add( REBOOT_OS__DigitalInput__, REBOOT_OS );
	
	// Every array, digital and analog alike, is sized by the value 26 held in that constant, which
	// also equals the gap between each group's starting join.
	MUTE_OUTPUT = new InOutArray<DigitalInput>( VOLUME_OUTPUT__POUND____AnalogSerialInput__, this );
	for( uint i = 0; i < VOLUME_OUTPUT__POUND____AnalogSerialInput__; i++ )
	{
	    // Elements are 1-based while joins are 0-based offsets from the group start, so element
	    // i+1 gets join 4+i: element 1 is join 4 and element 26 is join 29.
	    MUTE_OUTPUT[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( MUTE_OUTPUT__DigitalInput__ + i, MUTE_OUTPUT__DigitalInput__, this );
	    m_DigitalInputList.Add( MUTE_OUTPUT__DigitalInput__ + i, MUTE_OUTPUT[i+1] );
	}
	
	MUTE_ZONE = new InOutArray<DigitalInput>( VOLUME_OUTPUT__POUND____AnalogSerialInput__, this );
	for( uint i = 0; i < VOLUME_OUTPUT__POUND____AnalogSerialInput__; i++ )
	{
	    // Zone mutes start at join 30, directly after the last output mute join, so element 26
	    // ends at join 55.
	    MUTE_ZONE[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( MUTE_ZONE__DigitalInput__ + i, MUTE_ZONE__DigitalInput__, this );
	    m_DigitalInputList.Add( MUTE_ZONE__DigitalInput__ + i, MUTE_ZONE[i+1] );
	}
	
	LICENCEISOK = new Crestron.Logos.SplusObjects.DigitalOutput( LICENCEISOK__DigitalOutput__, this );
	m_DigitalOutputList.Add( LICENCEISOK__DigitalOutput__, LICENCEISOK );
	
	TRIALMODEACTIVE = new Crestron.Logos.SplusObjects.DigitalOutput( TRIALMODEACTIVE__DigitalOutput__, this );
	m_DigitalOutputList.Add( TRIALMODEACTIVE__DigitalOutput__, TRIALMODEACTIVE );
	
	REQUESTOK = new Crestron.Logos.SplusObjects.DigitalOutput( REQUESTOK__DigitalOutput__, this );
	m_DigitalOutputList.Add( REQUESTOK__DigitalOutput__, REQUESTOK );
	
	REQUESTERR = new Crestron.Logos.SplusObjects.DigitalOutput( REQUESTERR__DigitalOutput__, this );
	m_DigitalOutputList.Add( REQUESTERR__DigitalOutput__, REQUESTERR );
	
	// The analog groups start at 0, 26, 52 and 78, so with 26 elements each they cover joins 0–25,
	// 26–51, 52–77 and 78–103 without overlap.
	SWITCH_OUTPUT__POUND__ = new InOutArray<AnalogInput>( VOLUME_OUTPUT__POUND____AnalogSerialInput__, this );
	for( uint i = 0; i < VOLUME_OUTPUT__POUND____AnalogSerialInput__; i++ )
	{
	    SWITCH_OUTPUT__POUND__[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( SWITCH_OUTPUT__POUND____AnalogSerialInput__ + i, SWITCH_OUTPUT__POUND____AnalogSerialInput__, this );
	    m_AnalogInputList.Add( SWITCH_OUTPUT__POUND____AnalogSerialInput__ + i, SWITCH_OUTPUT__POUND__[i+1] );
	}
	
	VOLUME_OUTPUT__POUND__ = new InOutArray<AnalogInput>( VOLUME_OUTPUT__POUND____AnalogSerialInput__, this );
	for( uint i = 0; i < VOLUME_OUTPUT__POUND____AnalogSerialInput__; i++ )
	{
	    VOLUME_OUTPUT__POUND__[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( VOLUME_OUTPUT__POUND____AnalogSerialInput__ + i, VOLUME_OUTPUT__POUND____AnalogSerialInput__, this );
	    m_AnalogInputList.Add( VOLUME_OUTPUT__POUND____AnalogSerialInput__ + i, VOLUME_OUTPUT__POUND__[i+1] );
	}
	
	SWITCH_ZONE__POUND__ = new InOutArray<AnalogInput>( VOLUME_OUTPUT__POUND____AnalogSerialInput__, this );
	for( uint i = 0; i < VOLUME_OUTPUT__POUND____AnalogSerialInput__; i++ )
	{
	    SWITCH_ZONE__POUND__[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( SWITCH_ZONE__POUND____AnalogSerialInput__ + i, SWITCH_ZONE__POUND____AnalogSerialInput__, this );
	    m_AnalogInputList.Add( SWITCH_ZONE__POUND____AnalogSerialInput__ + i, SWITCH_ZONE__POUND__[i+1] );
	}
	
	VOLUME_ZONE__POUND__ = new InOutArray<AnalogInput>( VOLUME_OUTPUT__POUND____AnalogSerialInput__, this );
	for( uint i = 0; i < VOLUME_OUTPUT__POUND____AnalogSerialInput__; i++ )
	{
	    VOLUME_ZONE__POUND__[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( VOLUME_ZONE__POUND____AnalogSerialInput__ + i, VOLUME_ZONE__POUND____AnalogSerialInput__, this );
	    m_AnalogInputList.Add( VOLUME_ZONE__POUND____AnalogSerialInput__ + i, VOLUME_ZONE__POUND__[i+1] );
	}
	
	RESPONSE__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( RESPONSE__DOLLAR____AnalogSerialOutput__, this );
	m_StringOutputList.Add( RESPONSE__DOLLAR____AnalogSerialOutput__, RESPONSE__DOLLAR__ );
	
	
	// Parameters are registered with indices 10 and 11 in their own list, separate from the signal
	// join numbers.
	IPADDR = new Crestron.Logos.SplusObjects.StringParameter( IPADDR__Parameter__, this );
	m_ParameterList.Add( IPADDR__Parameter__, IPADDR );
	
	OPTIONALOFFLINEKEY = new Crestron.Logos.SplusObjects.StringParameter( OPTIONALOFFLINEKEY__Parameter__, this );
	m_ParameterList.Add( OPTIONALOFFLINEKEY__Parameter__, OPTIONALOFFLINEKEY );
	
	
	// Each input gets one wrapper for its own handler. Array elements all share a handler per
	// event kind and are told apart by the last-modified index at run time.
	POWER_ON.OnDigitalPush.Add( new InputChangeHandlerWrapper( POWER_ON_OnPush_0, false ) );
	POWER_OFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( POWER_OFF_OnPush_1, false ) );
	REBOOT_POWER.OnDigitalPush.Add( new InputChangeHandlerWrapper( REBOOT_POWER_OnPush_2, false ) );
	REBOOT_OS.OnDigitalPush.Add( new InputChangeHandlerWrapper( REBOOT_OS_OnPush_3, false ) );
	for( uint i = 0; i < VOLUME_OUTPUT__POUND____AnalogSerialInput__; i++ )
	    MUTE_OUTPUT[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( MUTE_OUTPUT_OnPush_4, false ) );
	    
	// Release handlers are attached separately from push handlers, so each mute element has two
	// wrappers, one per edge.
	for( uint i = 0; i < VOLUME_OUTPUT__POUND____AnalogSerialInput__; i++ )
	    MUTE_OUTPUT[i+1].OnDigitalRelease.Add( new InputChangeHandlerWrapper( MUTE_OUTPUT_OnRelease_5, false ) );
	    
	for( uint i = 0; i < VOLUME_OUTPUT__POUND____AnalogSerialInput__; i++ )
	    SWITCH_OUTPUT__POUND__[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( SWITCH_OUTPUT__POUND___OnChange_6, false ) );
	    
	for( uint i = 0; i < VOLUME_OUTPUT__POUND____AnalogSerialInput__; i++ )
	    VOLUME_OUTPUT__POUND__[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( VOLUME_OUTPUT__POUND___OnChange_7, false ) );
	    
	for( uint i = 0; i < VOLUME_OUTPUT__POUND____AnalogSerialInput__; i++ )
	    MUTE_ZONE[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( MUTE_ZONE_OnPush_8, false ) );
	    
	for( uint i = 0; i < VOLUME_OUTPUT__POUND____AnalogSerialInput__; i++ )
	    MUTE_ZONE[i+1].OnDigitalRelease.Add( new InputChangeHandlerWrapper( MUTE_ZONE_OnRelease_9, false ) );
	    
	for( uint i = 0; i < VOLUME_OUTPUT__POUND____AnalogSerialInput__; i++ )
	    SWITCH_ZONE__POUND__[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( SWITCH_ZONE__POUND___OnChange_10, false ) );
	    
	for( uint i = 0; i < VOLUME_OUTPUT__POUND____AnalogSerialInput__; i++ )
	    VOLUME_ZONE__POUND__[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( VOLUME_ZONE__POUND___OnChange_11, false ) );
	    
	    // The NVRAM structure declares no fields, so this registration holds no persistent values
	    // for the module.
	    _SplusNVRAM.PopulateCustomAttributeList( true );
	    
	    NVRAM = _SplusNVRAM;
	    
}

/// <summary>
/// The client is created here, and FunctionMain and every handler dereference G_HDANYWHERECLIENT,
/// so they rely on this having run first.
/// </summary>
public override void LogosSimplSharpInitialize()
{
	G_HDANYWHERECLIENT  = new HDAnywhereClient();
	
	
}

/// <summary>
/// Passes the instance name, reference ID and string encoding to SplusObject unchanged; setup is
/// done in the initialise overrides instead.
/// </summary>
public UserModuleClass_HDANYWHERE__ZENVATIX__V2_00 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}


/// <summary>
/// Returns 1 for a null reference and 0 otherwise, giving SIMPL+ an integer null test.
/// </summary>
public int IsNull ( object obj )
{
	 if( Functions.TestForTrue ( Functions.BoolToInt ( obj == null )  ) ) 
	     { 
	     return ( 1 ) ; 
	     } 
	    
	
	return 0;
}


/// <summary>
/// Empty structure for the module's nonvolatile memory; it is created in LogosSplusInitialize and
/// exposed through NVRAM.
/// </summary>
[Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : Crestron.Logos.SplusObjects.SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    

}

/// <summary>
/// Join numbers are 0-based offsets within each signal kind, so digital inputs, digital outputs and
/// analog inputs each restart at 0.
/// </summary>
private const uint POWER_ON__DigitalInput__ = 0;
private const uint POWER_OFF__DigitalInput__ = 1;
private const uint REBOOT_POWER__DigitalInput__ = 2;
private const uint REBOOT_OS__DigitalInput__ = 3;
/// <summary>
/// The output mute block begins at join 4, after the four single digital inputs at joins 0–3.
/// </summary>
private const uint MUTE_OUTPUT__DigitalInput__ = 4;
private const uint MUTE_ZONE__DigitalInput__ = 30;
private const uint SWITCH_OUTPUT__POUND____AnalogSerialInput__ = 0;
private const uint VOLUME_OUTPUT__POUND____AnalogSerialInput__ = 26;
private const uint SWITCH_ZONE__POUND____AnalogSerialInput__ = 52;
private const uint VOLUME_ZONE__POUND____AnalogSerialInput__ = 78;
private const uint LICENCEISOK__DigitalOutput__ = 0;
private const uint TRIALMODEACTIVE__DigitalOutput__ = 1;
private const uint REQUESTOK__DigitalOutput__ = 2;
private const uint REQUESTERR__DigitalOutput__ = 3;
/// <summary>
/// The response text has its own string output join 0, separate from the digital output joins that
/// also start at 0.
/// </summary>
private const uint RESPONSE__DOLLAR____AnalogSerialOutput__ = 0;
private const uint IPADDR__Parameter__ = 10;
private const uint OPTIONALOFFLINEKEY__Parameter__ = 11;

Crestron.Logos.SplusObjects.DigitalInput POWER_ON;
Crestron.Logos.SplusObjects.DigitalInput POWER_OFF;
Crestron.Logos.SplusObjects.DigitalInput REBOOT_POWER;
Crestron.Logos.SplusObjects.DigitalInput REBOOT_OS;
InOutArray<DigitalInput> MUTE_OUTPUT;
InOutArray<DigitalInput> MUTE_ZONE;
InOutArray<AnalogInput> SWITCH_OUTPUT__POUND__;
InOutArray<AnalogInput> VOLUME_OUTPUT__POUND__;
InOutArray<AnalogInput> SWITCH_ZONE__POUND__;
InOutArray<AnalogInput> VOLUME_ZONE__POUND__;
Crestron.Logos.SplusObjects.DigitalOutput LICENCEISOK;
Crestron.Logos.SplusObjects.DigitalOutput TRIALMODEACTIVE;
Crestron.Logos.SplusObjects.DigitalOutput REQUESTOK;
Crestron.Logos.SplusObjects.DigitalOutput REQUESTERR;
Crestron.Logos.SplusObjects.StringOutput RESPONSE__DOLLAR__;
StringParameter IPADDR;
StringParameter OPTIONALOFFLINEKEY;
/// <summary>
/// Single client per module instance, created in LogosSimplSharpInitialize and shared by all
/// command handlers and both callbacks.
/// </summary>
HDAnywhereClient G_HDANYWHERECLIENT;
SplusNVRAM _SplusNVRAM;

}

}
