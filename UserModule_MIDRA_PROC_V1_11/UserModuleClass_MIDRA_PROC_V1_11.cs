/*
 * Splits serial text buffered in FROM_MIDRA into lines that end in CR LF, and forwards each line
 * to one of eight named string outputs. The output is chosen by the first listed token the line
 * contains. Each change event enters FROM_MIDRA_OnChange_0, which runs TRAITE_RX unless a pass is
 * already running. TRAITE_RX loops while a complete line remains, and passes screen-layer and
 * preset lines to SEND_TO_SCREEN_MODULES and SEND_TO_PRESETS_MODULES, which pick screen 0 or 1
 * from a digit at a fixed position. A '#' not followed by '0' locks the buffer, and input is
 * dropped until a '#0' arrives or a six-second wait clears the lock.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using System.Threading;
using Amib.Threading.Internal;
namespace UserModule_MIDRA_PROC_V1_11
{
    /// <summary>
    /// Holds the whole parser as one module instance. The signals, the two ushort flags and the
    /// buffer all belong to that instance, so separate instances parse separately. Only
    /// g_criticalSection is static. The change handler is attached in LogosSplusInitialize, so no
    /// parsing can start before that method has run. Besides that handler, only
    /// TIME_OUTLOCK_BUFFER_CallbackFn runs on its own, when the lock wait fires.
    /// </summary>
    public class UserModuleClass_MIDRA_PROC_V1_11 : SplusObject
    {
        /// <summary>
        /// Static, so a single object is shared by every instance of this class rather than created
        /// per instance.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Each constant is the index under which a signal is registered in the base class lists in
        /// LogosSplusInitialize. Inputs and outputs go into separate lists, so SCREEN_AVAILABLE and
        /// FROM_MIDRA can both use 0: one goes into m_DigitalInputList and the other into
        /// m_StringInputList.
        /// </summary>
        const uint SCREEN_AVAILABLE__DigitalInput__ = 0;
        const uint FROM_MIDRA__AnalogSerialInput__ = 0;
        /// <summary>
        /// The eight named string outputs take indices 0 to 7, in the order declared here. Array
        /// members take consecutive indices from their base constant, so a new output or a changed
        /// base has to keep these ranges apart within m_StringOutputList.
        /// </summary>
        const uint TO_MODULE_GENERAL__AnalogSerialOutput__ = 0;
        const uint TO_MODULE_IN_VIDEO__AnalogSerialOutput__ = 1;
        const uint TO_MODULE_AUDIO__AnalogSerialOutput__ = 2;
        const uint TO_MODULE_FRAME__AnalogSerialOutput__ = 3;
        const uint TO_MODULE_SCREEN0_LAYER__AnalogSerialOutput__ = 4;
        const uint TO_MODULE_SCREEN1_LAYER__AnalogSerialOutput__ = 5;
        const uint TO_MODULE_SCREEN0_PRESETS__AnalogSerialOutput__ = 6;
        const uint TO_MODULE_SCREEN1_PRESETS__AnalogSerialOutput__ = 7;
        /// <summary>
        /// RESERVED is an array, so this is only its first index. The loop in LogosSplusInitialize
        /// adds i from 0 to 4, so its five members take indices 8 to 12.
        /// </summary>
        const uint RESERVED__AnalogSerialOutput__ = 8;
        /// <summary>
        /// Two digital inputs, stored at array positions 1 and 2 and registered under signal
        /// indices 0 and 1. The initialization loop writes from position 1, so position 0 is left
        /// unset.
        /// </summary>
        InOutArray<DigitalInput> SCREEN_AVAILABLE;
        /// <summary>
        /// Accumulates incoming serial text, up to the 5000 characters it is given in
        /// LogosSplusInitialize. Text leaves it only through Functions.Remove in TRAITE_RX, or
        /// through ClearBuffer in TRAITE_RX and in the timeout callback. A line whose CR LF has not
        /// yet arrived therefore stays buffered across change events until the rest comes in.
        /// </summary>
        private BufferInput FROM_MIDRA;
        /// <summary>
        /// Receives every line that reaches the final group of tests in TRAITE_RX, GCtal through
        /// SGswm. This includes the three-letter DEV test and any line holding a '*', as long as no
        /// earlier test in the chain matched the line first.
        /// </summary>
        private StringOutput TO_MODULE_GENERAL;
        /// <summary>
        /// Receives lines matched by the IN and IS tokens tested from INava through INfrz. ISaud,
        /// ISaus and ISaut are tested later and go to TO_MODULE_AUDIO instead.
        /// </summary>
        private StringOutput TO_MODULE_IN_VIDEO;
        /// <summary>
        /// Receives lines with ISaud, ISaus, ISaut, the AU tokens or SGsam. It also receives PRinp
        /// lines whose tenth character is '7'. A PRinp line with any other tenth character goes to
        /// SEND_TO_SCREEN_MODULES instead.
        /// </summary>
        private StringOutput TO_MODULE_AUDIO;
        /// <summary>
        /// Receives lines that match one of the six PS tokens tested in TRAITE_RX, written
        /// unchanged with their CR LF.
        /// </summary>
        private StringOutput TO_MODULE_FRAME;
        /// <summary>
        /// Written only by SEND_TO_SCREEN_MODULES, when the sixth character of the line is '0'.
        /// </summary>
        private StringOutput TO_MODULE_SCREEN0_LAYER;
        /// <summary>
        /// Written only by SEND_TO_SCREEN_MODULES, when the sixth character of the line is '1'.
        /// </summary>
        private StringOutput TO_MODULE_SCREEN1_LAYER;
        /// <summary>
        /// Written by SEND_TO_PRESETS_MODULES for GClrq lines whose tenth character is '0', and for
        /// every CTsto line that reaches that function without GClrq.
        /// </summary>
        private StringOutput TO_MODULE_SCREEN0_PRESETS;
        /// <summary>
        /// Written by SEND_TO_PRESETS_MODULES for GClrq lines whose tenth character is '1', and,
        /// after screen 0's output, for every CTsto line without GClrq.
        /// </summary>
        private StringOutput TO_MODULE_SCREEN1_PRESETS;
        /// <summary>
        /// Five string outputs at array positions 1 to 5, registered under indices 8 to 12 directly
        /// after the named outputs.
        /// </summary>
        InOutArray<StringOutput> RESERVED;
        /// <summary>
        /// Holds 0 or 1, where 1 means a TRAITE_RX pass is under way. Only TRAITE_RX writes it, and
        /// FROM_MIDRA_OnChange_0 only reads it. Its starting value of 0 lets the first change event
        /// begin parsing.
        /// </summary>
        ushort TRAITE_BUFFER_IN_PROGRESS = 0;
        ushort TRAITE_COMMANDS_IN_PROGRESS = 0;
        /// <summary>
        /// The buffer lock, 0 or 1. TRAITE_RX sets it when a '#' is followed by anything other than
        /// '0' and clears it on '#0'. TIME_OUTLOCK_BUFFER_CallbackFn also clears it when the wait
        /// fires. While it is 1, a complete line with no '#' anywhere in the buffer makes TRAITE_RX
        /// clear the entire buffer instead of routing the line.
        /// </summary>
        ushort STATUS___POUND___IN_PROGRESS = 0;
        ushort DATA1 = 0;
        ushort DATA2 = 0;
        ushort DATA3 = 0;
        /// <summary>
        /// Created in LogosSplusInitialize with room for 50 ASCII characters. The two SEND_
        /// functions name their parameter STRING_TO_PARSE2 and work on that argument, not on this
        /// field.
        /// </summary>
        CrestronString STRING_TO_PARSE;
        /// <summary>
        /// Receives text discarded ahead of a '#'. It is written in TRAITE_RX and serves only as the
        /// destination of that Remove.
        /// </summary>
        CrestronString TRASH;
        /// <summary>
        /// Scratch value written by both SEND_ functions. Each one overwrites it with the digit
        /// value it has just read and tests it at once, so nothing carries over from one call to
        /// the next. It is a ushort, so a character below '0' gives a negative difference that the
        /// cast wraps to a large number, which matches neither 0 nor 1.
        /// </summary>
        ushort SCREEN_RECEIVED = 0;
        /// <summary>
        /// Built once in LogosSplusInitialize and handed to every CreateWait call in
        /// TIMEOUT___POUND___STATUS, so each lock wait ends in TIME_OUTLOCK_BUFFER_CallbackFn.
        /// </summary>
        private WaitFunction TIME_OUTLOCK_BUFFER_Callback;
        /// <summary>
        /// Assigned in LogosSplusInitialize and passed to the base class as NVRAM. SplusNVRAM
        /// declares only a constructor, so it holds no stored values.
        /// </summary>
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Starts the lock timeout without waiting for it. CreateWait registers the wait and
        /// returns, and the clearing happens later in TIME_OUTLOCK_BUFFER_CallbackFn. TRAITE_RX
        /// calls this only after clearing FROM_MIDRA and setting the lock, so each lock set there
        /// is paired with a wait request.
        /// </summary>
        private void TIMEOUT___POUND___STATUS ( SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 60;
            // The wait is 600 hundredths of a second, six seconds. A new one is requested each
            // time a marker not followed by '0' sets the lock. When it fires,
            // TIME_OUTLOCK_BUFFER_CallbackFn clears FROM_MIDRA and the lock.
            CreateWait ( "TIME_OUTLOCK_BUFFER" , 600 , TIME_OUTLOCK_BUFFER_Callback ) ; 
            
            }
            
        /// <summary>
        /// Runs when the lock wait elapses without being cancelled by a '#0'. It clears the buffer
        /// and the lock and leaves TRAITE_BUFFER_IN_PROGRESS unchanged. Nothing here calls
        /// TRAITE_RX, so parsing resumes only with the next change event on FROM_MIDRA.
        /// </summary>
        public void TIME_OUTLOCK_BUFFER_CallbackFn( object stateInfo )
        {
        
            // Any exception from the steps below goes to ObjectCatchHandler and does not leave the
            // callback. ObjectFinallyHandler runs on every path, including after an exception.
            try
            {
                // The platform passes the Wait that fired as the state object. The cast depends on
                // this method being reached only through TIME_OUTLOCK_BUFFER_Callback and
                // CreateWait.
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                // Takes the finished wait off the module's list of pending waits before the work
                // below runs.
                __LocalWait__.RemoveFromList();
                
                
                __context__.SourceCodeLine = 62;
                // Writes a trace message, so the console shows when the timeout, rather than a
                // '#0', ended a lock.
                Trace( "Timeout lock buffer exécuté !!") ; 
                __context__.SourceCodeLine = 63;
                // Empties FROM_MIDRA of whatever accumulated during the lock that TRAITE_RX did
                // not clear, such as text with no CR LF yet. A partial line buffered during the
                // lock is therefore discarded rather than completed by later input.
                Functions.ClearBuffer ( FROM_MIDRA ) ; 
                __context__.SourceCodeLine = 64;
                // With the lock back at 0, the next complete line that arrives with no '#' in the
                // buffer is routed instead of causing the buffer to be cleared.
                STATUS___POUND___IN_PROGRESS = (ushort) ( 0 ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            
        
        }
        
    /// <summary>
    /// Picks screen 0 or 1 for a line that TRAITE_RX has already matched to a screen-layer token,
    /// and writes the line unchanged to that screen's layer output. Only the sixth character
    /// decides, counted from the start of the line and not from where the token was found. Any
    /// value other than 0 or 1 writes nothing. The line is then lost, because TRAITE_RX has already
    /// removed it from FROM_MIDRA. The argument is TRAITE_RX's TRAITE_LOCAL, so the output receives
    /// that string's current contents, CR LF included.
    /// </summary>
    private void SEND_TO_SCREEN_MODULES (  SplusExecutionContext __context__, CrestronString STRING_TO_PARSE2 ) 
        { 
        
        __context__.SourceCodeLine = 70;
        // Byte is 1-based. For a line 'GCtak1,3' plus CR LF, the sixth character is '1', code 49,
        // so 49 - 48 = 1 and screen 1 is selected below. For 'GCtak2,3' the result is 2, and
        // neither branch runs.
        SCREEN_RECEIVED = (ushort) ( (Byte( STRING_TO_PARSE2 , (int)( 6 ) ) - 48) ) ; 
        __context__.SourceCodeLine = 71;
        
            {
            // The switch is a chain of ifs on a local copy of SCREEN_RECEIVED. Only cases 0 and 1
            // exist, and there is no default branch.
            int __SPLS_TMPVAR__SWITCHSELECTOR_1__ = ((int)SCREEN_RECEIVED);
            
            
                { 
                if ( __SPLS_TMPVAR__SWITCHSELECTOR_1__ == 0 )
                    {
                    __context__.SourceCodeLine = 73;
                    TO_MODULE_SCREEN0_LAYER  .UpdateValue ( STRING_TO_PARSE2  ) ; 
                    }
                
                else if ( __SPLS_TMPVAR__SWITCHSELECTOR_1__ == 1 )
                    {
                    __context__.SourceCodeLine = 74;
                    TO_MODULE_SCREEN1_LAYER  .UpdateValue ( STRING_TO_PARSE2  ) ; 
                    }
                
                } 
                
            
            }
            
        
        }
        
    /// <summary>
    /// Routes preset lines by two rules. A GClrq line goes to one screen, chosen by its tenth
    /// character. A CTsto line without GClrq goes to both screens. A line with neither token writes
    /// nothing, and TRAITE_RX calls this function only for lines that hold one of them. As in
    /// SEND_TO_SCREEN_MODULES, a GClrq digit other than 0 or 1 drops the line.
    /// </summary>
    private void SEND_TO_PRESETS_MODULES (  SplusExecutionContext __context__, CrestronString STRING_TO_PARSE2 ) 
        { 
        
        __context__.SourceCodeLine = 81;
        // Tested before CTsto, so a line that holds both tokens is treated as a GClrq line and
        // reaches only one screen.
        if ( Functions.TestForTrue  ( ( Functions.Find( "GClrq" , STRING_TO_PARSE2 ))  ) ) 
            {
            __context__.SourceCodeLine = 83;
            // The tenth character, counted from the start of the line, sets the screen. For
            // 'GClrq1,2,0' the tenth character is '0', code 48, which gives 0 and selects screen
            // 0. For 'GClrq1,2,1' it gives 1 and selects screen 1.
            SCREEN_RECEIVED = (ushort) ( (Byte( STRING_TO_PARSE2 , (int)( 10 ) ) - 48) ) ; 
            __context__.SourceCodeLine = 85;
            
                {
                int __SPLS_TMPVAR__SWITCHSELECTOR_2__ = ((int)SCREEN_RECEIVED);
                
                
                    { 
                    if ( __SPLS_TMPVAR__SWITCHSELECTOR_2__ == 0 )
                        {
                        __context__.SourceCodeLine = 87;
                        TO_MODULE_SCREEN0_PRESETS  .UpdateValue ( STRING_TO_PARSE2  ) ; 
                        }
                    
                    else if ( __SPLS_TMPVAR__SWITCHSELECTOR_2__ == 1 )
                        {
                        __context__.SourceCodeLine = 88;
                        TO_MODULE_SCREEN1_PRESETS  .UpdateValue ( STRING_TO_PARSE2  ) ; 
                        }
                    
                    } 
                    
                
                }
                
            
            }
            
        
        else 
            {
            __context__.SourceCodeLine = 91;
            // A CTsto line is sent to both preset outputs and no screen digit is read from it.
            // When called from TRAITE_RX, this branch is reached only for lines without GClrq,
            // because GClrq is tested first, both there and at the top of this function.
            if ( Functions.TestForTrue  ( ( Functions.Find( "CTsto" , STRING_TO_PARSE2 ))  ) ) 
                {
                __context__.SourceCodeLine = 93;
                // Both writes carry the same line. Screen 0's output is updated first, then screen
                // 1's.
                TO_MODULE_SCREEN0_PRESETS  .UpdateValue ( STRING_TO_PARSE2  ) ; 
                __context__.SourceCodeLine = 94;
                TO_MODULE_SCREEN1_PRESETS  .UpdateValue ( STRING_TO_PARSE2  ) ; 
                }
            
            }
        
        }
        
    /// <summary>
    /// Drains complete lines from FROM_MIDRA, one per pass of its loop, until no CR LF is left or
    /// one of the two break statements ends the loop. Each pass first looks for '#' anywhere in the
    /// buffer. If there is none and the buffer is unlocked, it removes one line and tests it
    /// against the token list in a fixed order. The first token found decides the output, and a
    /// line that matches none is discarded. Text after the last CR LF stays buffered for a later
    /// call.
    /// </summary>
    private void TRAITE_RX (  SplusExecutionContext __context__ ) 
        { 
        CrestronString TRAITE_LOCAL;
        // A new 50-character ASCII string on each call. It holds one removed line at a time, and
        // it is this same object that each output write and each SEND_ call receives.
        TRAITE_LOCAL  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , 50, this ) ;
        
        
        __context__.SourceCodeLine = 101;
        // The flag is set before the loop starts, so change events raised while this call runs see
        // 1 in FROM_MIDRA_OnChange_0 and do not begin a second pass over the same buffer.
        TRAITE_BUFFER_IN_PROGRESS = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 102;
        // The loop runs only while a full CR LF exists somewhere in the buffer, so the '#'
        // handling and the lock both wait for a line end. A '#' that arrives in text without a CR
        // LF does nothing until a later CR LF comes in. Each pass removes something, whether a
        // line, the prefix up to '#' or the whole buffer, so the loop never repeats on unchanged
        // data.
        while ( Functions.TestForTrue  ( ( Functions.Find( "\r\n" , FROM_MIDRA ))  ) ) 
            {
            __context__.SourceCodeLine = 104;
            // The marker test comes before the lock test in the else branch, and the order
            // matters. While STATUS___POUND___IN_PROGRESS is 1, a buffer holding a '#' is still
            // examined here first, so a "#0" can release the lock. If the lock test came first,
            // the whole buffer, releasing marker included, would be cleared by the lock test. The lock
            // would then last until the timeout.
            if ( Functions.TestForTrue  ( ( Functions.Find( "#" , FROM_MIDRA ))  ) ) 
                {
                __context__.SourceCodeLine = 106;
                // Writes a trace message once for each '#' handled, before the character after it
                // is examined.
                Trace( "# trouvé !!") ; 
                __context__.SourceCodeLine = 107;
                // Remove takes everything from the start of FROM_MIDRA up to and including the
                // first '#', not just the current line. Any complete lines queued ahead of the
                // marker therefore go into TRASH and are never routed. Because the Find above
                // searches the whole buffer, a '#' that sits after several finished lines still
                // discards all of them on this pass. TRASH is sized at 5000, the same as
                // FROM_MIDRA, so any removed prefix fits in it.
                TRASH . UpdateValue ( Functions.Remove ( "#" , FROM_MIDRA ) ) ; 
                __context__.SourceCodeLine = 108;
                // Byte(FROM_MIDRA, 1) is the character right after the removed '#'. Example: the
                // buffer holds 'GCtal\r\n#0\r\nDFmix\r\n'. The Remove leaves '0\r\nDFmix\r\n',
                // whose first character is '0', code 48, so this branch releases the lock. The
                // loop then goes on. '0\r\n' is removed as a line, matches no token and is
                // dropped, and 'DFmix\r\n' goes to TO_MODULE_GENERAL.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Byte( FROM_MIDRA , (int)( 1 ) ) == 48))  ) ) 
                    {
                    __context__.SourceCodeLine = 110;
                    // The release runs whether or not a lock was active, so a '#0' arriving while
                    // unlocked still cancels waits and writes the trace.
                    STATUS___POUND___IN_PROGRESS = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 111;
                    // Stops any pending TIME_OUTLOCK_BUFFER wait, the only wait this class
                    // creates. The callback therefore cannot later clear FROM_MIDRA while the
                    // module is unlocked and routing lines normally.
                    CancelAllWait ( ) ; 
                    __context__.SourceCodeLine = 112;
                    // Written only on the '0' branch, so the console shows each release, including
                    // a '#0' that arrives while no lock is active.
                    Trace( "Timeout lock buffer annulé !!") ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 116;
                    // Example: the buffer holds '#1\r\nGCtal\r\n'. The Remove takes '#', the next
                    // character is '1', code 49 rather than 48, so the lock is set here. The
                    // ClearBuffer below then also drops '1\r\nGCtal\r\n'.
                    STATUS___POUND___IN_PROGRESS = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 117;
                    // The whole buffer is cleared here, so anything after the marker is dropped
                    // along with it, complete lines included. The break ends this pass. The reset
                    // after the loop still runs, because break leaves only the while loop, so the
                    // re-entrancy flag is always reset.
                    Functions.ClearBuffer ( FROM_MIDRA ) ; 
                    __context__.SourceCodeLine = 118;
                    // Requested only after the buffer is cleared and the lock is set. This is the
                    // only place the timeout is started, and a later '#0' cancels it through
                    // CancelAllWait.
                    TIMEOUT___POUND___STATUS (  __context__  ) ; 
                    __context__.SourceCodeLine = 119;
                    // Writes a trace message marking the start of a lock, so the console can pair
                    // it with the later release or timeout message.
                    Trace( "Timeout lock buffer activé !!") ; 
                    __context__.SourceCodeLine = 120;
                    break ; 
                    }
                
                }
            
            else 
                {
                __context__.SourceCodeLine = 125;
                // Reached only when the buffer holds a complete line and no '#' at all. Example
                // while locked: a buffer 'GCtal\r\nDF' is cleared entirely, the partial 'DF'
                // included, and no line is routed. Text that arrives with no CR LF never reaches
                // this test, so it stays buffered during the lock.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( STATUS___POUND___IN_PROGRESS == 1 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 127;
                    Functions.ClearBuffer ( FROM_MIDRA ) ; 
                    __context__.SourceCodeLine = 128;
                    // With the buffer now empty, the loop condition would also end the loop on its
                    // next test. Leaving here still runs the flag reset after the loop.
                    break ; 
                    }
                
                __context__.SourceCodeLine = 132;
                // Remove takes text from the start of the buffer up to and including the first CR
                // LF. TRAITE_LOCAL therefore holds one whole line with its CR LF, and that is what
                // every output receives. Lines are handled strictly in the order they arrived.
                TRAITE_LOCAL . UpdateValue ( Functions.Remove ( "\r\n" , FROM_MIDRA ) ) ; 
                __context__.SourceCodeLine = 134;
                // From here down, each test runs only if every test above it failed, so the order
                // sets the priority. A line holding both 'GCtal' and 'SCmly' goes to the screen
                // modules, because SCmly is tested first. Find returns the token's 1-based
                // position or 0, and TestForTrue treats any nonzero result as true, so a token
                // counts wherever it sits in the line.
                if ( Functions.TestForTrue  ( ( Functions.Find( "SCmly" , TRAITE_LOCAL ))  ) ) 
                    {
                    __context__.SourceCodeLine = 135;
                    SEND_TO_SCREEN_MODULES (  __context__ , TRAITE_LOCAL) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 136;
                    // Same path as SCmly. SEND_TO_SCREEN_MODULES picks the screen from the sixth
                    // character whatever the token, so every token in this group relies on the
                    // digit being at that position.
                    if ( Functions.TestForTrue  ( ( Functions.Find( "GCtak" , TRAITE_LOCAL ))  ) ) 
                        {
                        __context__.SourceCodeLine = 137;
                        SEND_TO_SCREEN_MODULES (  __context__ , TRAITE_LOCAL) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 138;
                        if ( Functions.TestForTrue  ( ( Functions.Find( "GCtav" , TRAITE_LOCAL ))  ) ) 
                            {
                            __context__.SourceCodeLine = 139;
                            SEND_TO_SCREEN_MODULES (  __context__ , TRAITE_LOCAL) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 140;
                            if ( Functions.TestForTrue  ( ( Functions.Find( "GCtio" , TRAITE_LOCAL ))  ) ) 
                                {
                                __context__.SourceCodeLine = 141;
                                SEND_TO_SCREEN_MODULES (  __context__ , TRAITE_LOCAL) ; 
                                }
                            
                            else 
                                {
                                __context__.SourceCodeLine = 142;
                                if ( Functions.TestForTrue  ( ( Functions.Find( "GCtba" , TRAITE_LOCAL ))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 143;
                                    SEND_TO_SCREEN_MODULES (  __context__ , TRAITE_LOCAL) ; 
                                    }
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 144;
                                    if ( Functions.TestForTrue  ( ( Functions.Find( "GCfsc" , TRAITE_LOCAL ))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 145;
                                        SEND_TO_SCREEN_MODULES (  __context__ , TRAITE_LOCAL) ; 
                                        }
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 146;
                                        // CTqfa and CTaqf take the layer path. CTsto, tested much
                                        // later, goes to the preset outputs, and CTqfl goes to
                                        // TO_MODULE_GENERAL, so the CT prefix alone does not
                                        // decide the output.
                                        if ( Functions.TestForTrue  ( ( Functions.Find( "CTqfa" , TRAITE_LOCAL ))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 147;
                                            SEND_TO_SCREEN_MODULES (  __context__ , TRAITE_LOCAL) ; 
                                            }
                                        
                                        else 
                                            {
                                            __context__.SourceCodeLine = 148;
                                            if ( Functions.TestForTrue  ( ( Functions.Find( "CTaqf" , TRAITE_LOCAL ))  ) ) 
                                                {
                                                __context__.SourceCodeLine = 149;
                                                SEND_TO_SCREEN_MODULES (  __context__ , TRAITE_LOCAL) ; 
                                                }
                                            
                                            else 
                                                {
                                                __context__.SourceCodeLine = 150;
                                                // A PRinp line is split by its tenth character. In
                                                // 'PRinp1,2,7' the tenth character is '7', code 55,
                                                // so the line goes to TO_MODULE_AUDIO and no screen
                                                // digit is read. With '0' in that place the line
                                                // goes to SEND_TO_SCREEN_MODULES, which reads the
                                                // sixth character, '1', and picks screen 1.
                                                if ( Functions.TestForTrue  ( ( Functions.Find( "PRinp" , TRAITE_LOCAL ))  ) ) 
                                                    {
                                                    __context__.SourceCodeLine = 152;
                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Byte( TRAITE_LOCAL , (int)( 10 ) ) == 55))  ) ) 
                                                        {
                                                        __context__.SourceCodeLine = 153;
                                                        TO_MODULE_AUDIO  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                        }
                                                        
                                                    else 
                                                        {
                                                        __context__.SourceCodeLine = 155;
                                                        SEND_TO_SCREEN_MODULES (  __context__ , TRAITE_LOCAL) ; 
                                                        }
                                                    
                                                    }
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 157;
                                                    // GCfrl, PRbst and PRbal follow the same
                                                    // screen-layer path as the tokens above. They are
                                                    // tested after PRinp, so a line that also contains
                                                    // PRinp is split by the PRinp rule instead.
                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "GCfrl" , TRAITE_LOCAL ))  ) ) 
                                                        {
                                                        __context__.SourceCodeLine = 158;
                                                        SEND_TO_SCREEN_MODULES (  __context__ , TRAITE_LOCAL) ; 
                                                        }
                                                    
                                                    else 
                                                        {
                                                        __context__.SourceCodeLine = 159;
                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "PRbst" , TRAITE_LOCAL ))  ) ) 
                                                            {
                                                            __context__.SourceCodeLine = 160;
                                                            SEND_TO_SCREEN_MODULES (  __context__ , TRAITE_LOCAL) ; 
                                                            }
                                                        
                                                        else 
                                                            {
                                                            __context__.SourceCodeLine = 161;
                                                            if ( Functions.TestForTrue  ( ( Functions.Find( "PRbal" , TRAITE_LOCAL ))  ) ) 
                                                                {
                                                                __context__.SourceCodeLine = 162;
                                                                SEND_TO_SCREEN_MODULES (  __context__ , TRAITE_LOCAL) ; 
                                                                }
                                                            
                                                            else 
                                                                {
                                                                __context__.SourceCodeLine = 166;
                                                                // Start of the tokens routed to TO_MODULE_IN_VIDEO.
                                                                // Each writes the line as is and inspects none of
                                                                // its characters, so these outputs carry no screen
                                                                // selection.
                                                                if ( Functions.TestForTrue  ( ( Functions.Find( "INava" , TRAITE_LOCAL ))  ) ) 
                                                                    {
                                                                    __context__.SourceCodeLine = 167;
                                                                    TO_MODULE_IN_VIDEO  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                    }
                                                                
                                                                else 
                                                                    {
                                                                    __context__.SourceCodeLine = 168;
                                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "INpav" , TRAITE_LOCAL ))  ) ) 
                                                                        {
                                                                        __context__.SourceCodeLine = 169;
                                                                        TO_MODULE_IN_VIDEO  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                        }
                                                                    
                                                                    else 
                                                                        {
                                                                        __context__.SourceCodeLine = 170;
                                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "INplg" , TRAITE_LOCAL ))  ) ) 
                                                                            {
                                                                            __context__.SourceCodeLine = 171;
                                                                            TO_MODULE_IN_VIDEO  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                            }
                                                                        
                                                                        else 
                                                                            {
                                                                            __context__.SourceCodeLine = 172;
                                                                            // These IS tokens go to TO_MODULE_IN_VIDEO, while
                                                                            // ISaud, ISaus and ISaut further down go to
                                                                            // TO_MODULE_AUDIO. A line containing both kinds
                                                                            // takes the in-video route, because these tests come
                                                                            // first.
                                                                            if ( Functions.TestForTrue  ( ( Functions.Find( "ISsva" , TRAITE_LOCAL ))  ) ) 
                                                                                {
                                                                                __context__.SourceCodeLine = 173;
                                                                                TO_MODULE_IN_VIDEO  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                }
                                                                            
                                                                            else 
                                                                                {
                                                                                __context__.SourceCodeLine = 174;
                                                                                if ( Functions.TestForTrue  ( ( Functions.Find( "IScfo" , TRAITE_LOCAL ))  ) ) 
                                                                                    {
                                                                                    __context__.SourceCodeLine = 175;
                                                                                    TO_MODULE_IN_VIDEO  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                    }
                                                                                
                                                                                else 
                                                                                    {
                                                                                    __context__.SourceCodeLine = 176;
                                                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "ISiwi" , TRAITE_LOCAL ))  ) ) 
                                                                                        {
                                                                                        __context__.SourceCodeLine = 177;
                                                                                        TO_MODULE_IN_VIDEO  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                        }
                                                                                    
                                                                                    else 
                                                                                        {
                                                                                        __context__.SourceCodeLine = 178;
                                                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "ISihe" , TRAITE_LOCAL ))  ) ) 
                                                                                            {
                                                                                            __context__.SourceCodeLine = 179;
                                                                                            TO_MODULE_IN_VIDEO  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                            }
                                                                                        
                                                                                        else 
                                                                                            {
                                                                                            __context__.SourceCodeLine = 180;
                                                                                            if ( Functions.TestForTrue  ( ( Functions.Find( "IScfn" , TRAITE_LOCAL ))  ) ) 
                                                                                                {
                                                                                                __context__.SourceCodeLine = 181;
                                                                                                TO_MODULE_IN_VIDEO  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                }
                                                                                            
                                                                                            else 
                                                                                                {
                                                                                                __context__.SourceCodeLine = 182;
                                                                                                if ( Functions.TestForTrue  ( ( Functions.Find( "IShdc" , TRAITE_LOCAL ))  ) ) 
                                                                                                    {
                                                                                                    __context__.SourceCodeLine = 183;
                                                                                                    TO_MODULE_IN_VIDEO  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                    }
                                                                                                
                                                                                                else 
                                                                                                    {
                                                                                                    __context__.SourceCodeLine = 184;
                                                                                                    // INasi, INain, INaip and INapi differ only in their
                                                                                                    // last letters. Find needs the whole token to match,
                                                                                                    // so none of these tests catches a line meant for
                                                                                                    // another.
                                                                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "INasi" , TRAITE_LOCAL ))  ) ) 
                                                                                                        {
                                                                                                        __context__.SourceCodeLine = 185;
                                                                                                        TO_MODULE_IN_VIDEO  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                        }
                                                                                                    
                                                                                                    else 
                                                                                                        {
                                                                                                        __context__.SourceCodeLine = 186;
                                                                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "INain" , TRAITE_LOCAL ))  ) ) 
                                                                                                            {
                                                                                                            __context__.SourceCodeLine = 187;
                                                                                                            TO_MODULE_IN_VIDEO  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                            }
                                                                                                        
                                                                                                        else 
                                                                                                            {
                                                                                                            __context__.SourceCodeLine = 188;
                                                                                                            if ( Functions.TestForTrue  ( ( Functions.Find( "INaip" , TRAITE_LOCAL ))  ) ) 
                                                                                                                {
                                                                                                                __context__.SourceCodeLine = 189;
                                                                                                                TO_MODULE_IN_VIDEO  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                }
                                                                                                            
                                                                                                            else 
                                                                                                                {
                                                                                                                __context__.SourceCodeLine = 190;
                                                                                                                if ( Functions.TestForTrue  ( ( Functions.Find( "INapi" , TRAITE_LOCAL ))  ) ) 
                                                                                                                    {
                                                                                                                    __context__.SourceCodeLine = 191;
                                                                                                                    TO_MODULE_IN_VIDEO  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                    }
                                                                                                                
                                                                                                                else 
                                                                                                                    {
                                                                                                                    __context__.SourceCodeLine = 192;
                                                                                                                    // The last in-video token. A line that reaches the
                                                                                                                    // next test has matched none of the screen-layer or
                                                                                                                    // in-video tokens.
                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "INfrz" , TRAITE_LOCAL ))  ) ) 
                                                                                                                        {
                                                                                                                        __context__.SourceCodeLine = 193;
                                                                                                                        TO_MODULE_IN_VIDEO  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                        }
                                                                                                                    
                                                                                                                    else 
                                                                                                                        {
                                                                                                                        __context__.SourceCodeLine = 196;
                                                                                                                        // Start of the tokens routed to TO_MODULE_AUDIO.
                                                                                                                        // That output also receives, from the earlier PRinp
                                                                                                                        // test, PRinp lines with '7' in tenth place.
                                                                                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "ISaud" , TRAITE_LOCAL ))  ) ) 
                                                                                                                            {
                                                                                                                            __context__.SourceCodeLine = 197;
                                                                                                                            TO_MODULE_AUDIO  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                            }
                                                                                                                        
                                                                                                                        else 
                                                                                                                            {
                                                                                                                            __context__.SourceCodeLine = 198;
                                                                                                                            if ( Functions.TestForTrue  ( ( Functions.Find( "ISaus" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                {
                                                                                                                                __context__.SourceCodeLine = 199;
                                                                                                                                TO_MODULE_AUDIO  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                }
                                                                                                                            
                                                                                                                            else 
                                                                                                                                {
                                                                                                                                __context__.SourceCodeLine = 200;
                                                                                                                                if ( Functions.TestForTrue  ( ( Functions.Find( "ISaut" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                    {
                                                                                                                                    __context__.SourceCodeLine = 201;
                                                                                                                                    TO_MODULE_AUDIO  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                    }
                                                                                                                                
                                                                                                                                else 
                                                                                                                                    {
                                                                                                                                    __context__.SourceCodeLine = 202;
                                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "AUimu" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                        {
                                                                                                                                        __context__.SourceCodeLine = 203;
                                                                                                                                        TO_MODULE_AUDIO  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                        }
                                                                                                                                    
                                                                                                                                    else 
                                                                                                                                        {
                                                                                                                                        __context__.SourceCodeLine = 204;
                                                                                                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "AUile" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                            {
                                                                                                                                            __context__.SourceCodeLine = 205;
                                                                                                                                            TO_MODULE_AUDIO  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                            }
                                                                                                                                        
                                                                                                                                        else 
                                                                                                                                            {
                                                                                                                                            __context__.SourceCodeLine = 206;
                                                                                                                                            if ( Functions.TestForTrue  ( ( Functions.Find( "AUomu" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                {
                                                                                                                                                __context__.SourceCodeLine = 207;
                                                                                                                                                TO_MODULE_AUDIO  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                }
                                                                                                                                            
                                                                                                                                            else 
                                                                                                                                                {
                                                                                                                                                __context__.SourceCodeLine = 208;
                                                                                                                                                if ( Functions.TestForTrue  ( ( Functions.Find( "AUomv" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                    {
                                                                                                                                                    __context__.SourceCodeLine = 209;
                                                                                                                                                    TO_MODULE_AUDIO  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                    }
                                                                                                                                                
                                                                                                                                                else 
                                                                                                                                                    {
                                                                                                                                                    __context__.SourceCodeLine = 210;
                                                                                                                                                    // SGsam goes to audio, while SGswm, tested last of
                                                                                                                                                    // all, goes to TO_MODULE_GENERAL, so the shared SG
                                                                                                                                                    // prefix does not decide the output.
                                                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "SGsam" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                        {
                                                                                                                                                        __context__.SourceCodeLine = 211;
                                                                                                                                                        TO_MODULE_AUDIO  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                        }
                                                                                                                                                    
                                                                                                                                                    else 
                                                                                                                                                        {
                                                                                                                                                        __context__.SourceCodeLine = 212;
                                                                                                                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "AUodi" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                            {
                                                                                                                                                            __context__.SourceCodeLine = 213;
                                                                                                                                                            TO_MODULE_AUDIO  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                            }
                                                                                                                                                        
                                                                                                                                                        else 
                                                                                                                                                            {
                                                                                                                                                            __context__.SourceCodeLine = 218;
                                                                                                                                                            // SEND_TO_PRESETS_MODULES tests GClrq again itself
                                                                                                                                                            // and, finding it, reads the tenth character to pick
                                                                                                                                                            // one preset output.
                                                                                                                                                            if ( Functions.TestForTrue  ( ( Functions.Find( "GClrq" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                {
                                                                                                                                                                __context__.SourceCodeLine = 219;
                                                                                                                                                                SEND_TO_PRESETS_MODULES (  __context__ , TRAITE_LOCAL) ; 
                                                                                                                                                                }
                                                                                                                                                            
                                                                                                                                                            else 
                                                                                                                                                                {
                                                                                                                                                                __context__.SourceCodeLine = 220;
                                                                                                                                                                // A line that also holds any screen-layer, in-video
                                                                                                                                                                // or audio token never gets here, because those
                                                                                                                                                                // tests come first, and it never reaches the preset
                                                                                                                                                                // outputs.
                                                                                                                                                                if ( Functions.TestForTrue  ( ( Functions.Find( "CTsto" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                    {
                                                                                                                                                                    __context__.SourceCodeLine = 221;
                                                                                                                                                                    SEND_TO_PRESETS_MODULES (  __context__ , TRAITE_LOCAL) ; 
                                                                                                                                                                    }
                                                                                                                                                                
                                                                                                                                                                else 
                                                                                                                                                                    {
                                                                                                                                                                    __context__.SourceCodeLine = 225;
                                                                                                                                                                    // Start of the six PS tokens, all written unchanged
                                                                                                                                                                    // to TO_MODULE_FRAME with no character inspected.
                                                                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "PSfrv" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                        {
                                                                                                                                                                        __context__.SourceCodeLine = 226;
                                                                                                                                                                        TO_MODULE_FRAME  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                        }
                                                                                                                                                                    
                                                                                                                                                                    else 
                                                                                                                                                                        {
                                                                                                                                                                        __context__.SourceCodeLine = 227;
                                                                                                                                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "PSlov" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                            {
                                                                                                                                                                            __context__.SourceCodeLine = 228;
                                                                                                                                                                            TO_MODULE_FRAME  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                            }
                                                                                                                                                                        
                                                                                                                                                                        else 
                                                                                                                                                                            {
                                                                                                                                                                            __context__.SourceCodeLine = 229;
                                                                                                                                                                            if ( Functions.TestForTrue  ( ( Functions.Find( "PSfsh" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                {
                                                                                                                                                                                __context__.SourceCodeLine = 230;
                                                                                                                                                                                TO_MODULE_FRAME  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                }
                                                                                                                                                                            
                                                                                                                                                                            else 
                                                                                                                                                                                {
                                                                                                                                                                                __context__.SourceCodeLine = 231;
                                                                                                                                                                                if ( Functions.TestForTrue  ( ( Functions.Find( "PSlsh" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                    {
                                                                                                                                                                                    __context__.SourceCodeLine = 232;
                                                                                                                                                                                    TO_MODULE_FRAME  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                    }
                                                                                                                                                                                
                                                                                                                                                                                else 
                                                                                                                                                                                    {
                                                                                                                                                                                    __context__.SourceCodeLine = 233;
                                                                                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "PSfsv" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                        {
                                                                                                                                                                                        __context__.SourceCodeLine = 234;
                                                                                                                                                                                        TO_MODULE_FRAME  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                        }
                                                                                                                                                                                    
                                                                                                                                                                                    else 
                                                                                                                                                                                        {
                                                                                                                                                                                        __context__.SourceCodeLine = 235;
                                                                                                                                                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "PSlsv" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                            {
                                                                                                                                                                                            __context__.SourceCodeLine = 236;
                                                                                                                                                                                            TO_MODULE_FRAME  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                            }
                                                                                                                                                                                        
                                                                                                                                                                                        else 
                                                                                                                                                                                            {
                                                                                                                                                                                            __context__.SourceCodeLine = 240;
                                                                                                                                                                                            // Start of the tokens written to TO_MODULE_GENERAL.
                                                                                                                                                                                            // Every test from here to the end has that same
                                                                                                                                                                                            // destination, so their order among themselves
                                                                                                                                                                                            // affects only which test matches, not where the
                                                                                                                                                                                            // line goes.
                                                                                                                                                                                            if ( Functions.TestForTrue  ( ( Functions.Find( "GCtal" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                                {
                                                                                                                                                                                                __context__.SourceCodeLine = 241;
                                                                                                                                                                                                TO_MODULE_GENERAL  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                                }
                                                                                                                                                                                            
                                                                                                                                                                                            else 
                                                                                                                                                                                                {
                                                                                                                                                                                                __context__.SourceCodeLine = 242;
                                                                                                                                                                                                if ( Functions.TestForTrue  ( ( Functions.Find( "CTqfl" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                                    {
                                                                                                                                                                                                    __context__.SourceCodeLine = 243;
                                                                                                                                                                                                    TO_MODULE_GENERAL  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                                    }
                                                                                                                                                                                                
                                                                                                                                                                                                else 
                                                                                                                                                                                                    {
                                                                                                                                                                                                    __context__.SourceCodeLine = 244;
                                                                                                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "GCfra" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                                        {
                                                                                                                                                                                                        __context__.SourceCodeLine = 245;
                                                                                                                                                                                                        TO_MODULE_GENERAL  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                                        }
                                                                                                                                                                                                    
                                                                                                                                                                                                    else 
                                                                                                                                                                                                        {
                                                                                                                                                                                                        __context__.SourceCodeLine = 246;
                                                                                                                                                                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "OUhwa" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                                            {
                                                                                                                                                                                                            __context__.SourceCodeLine = 247;
                                                                                                                                                                                                            TO_MODULE_GENERAL  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                                            }
                                                                                                                                                                                                        
                                                                                                                                                                                                        else 
                                                                                                                                                                                                            {
                                                                                                                                                                                                            __context__.SourceCodeLine = 248;
                                                                                                                                                                                                            // A three-letter token with no lowercase part. It
                                                                                                                                                                                                            // matches any line in which these three letters
                                                                                                                                                                                                            // appear together, not only a line that starts with
                                                                                                                                                                                                            // them.
                                                                                                                                                                                                            if ( Functions.TestForTrue  ( ( Functions.Find( "DEV" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                                                {
                                                                                                                                                                                                                __context__.SourceCodeLine = 249;
                                                                                                                                                                                                                TO_MODULE_GENERAL  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                                                }
                                                                                                                                                                                                            
                                                                                                                                                                                                            else 
                                                                                                                                                                                                                {
                                                                                                                                                                                                                __context__.SourceCodeLine = 250;
                                                                                                                                                                                                                if ( Functions.TestForTrue  ( ( Functions.Find( "VEvar" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                                                    {
                                                                                                                                                                                                                    __context__.SourceCodeLine = 251;
                                                                                                                                                                                                                    TO_MODULE_GENERAL  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                                                    }
                                                                                                                                                                                                                
                                                                                                                                                                                                                else 
                                                                                                                                                                                                                    {
                                                                                                                                                                                                                    __context__.SourceCodeLine = 252;
                                                                                                                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "VEupd" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                                                        {
                                                                                                                                                                                                                        __context__.SourceCodeLine = 253;
                                                                                                                                                                                                                        TO_MODULE_GENERAL  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                                                        }
                                                                                                                                                                                                                    
                                                                                                                                                                                                                    else 
                                                                                                                                                                                                                        {
                                                                                                                                                                                                                        __context__.SourceCodeLine = 254;
                                                                                                                                                                                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "DIdsn" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                                                            {
                                                                                                                                                                                                                            __context__.SourceCodeLine = 255;
                                                                                                                                                                                                                            TO_MODULE_GENERAL  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                                                            }
                                                                                                                                                                                                                        
                                                                                                                                                                                                                        else 
                                                                                                                                                                                                                            {
                                                                                                                                                                                                                            __context__.SourceCodeLine = 256;
                                                                                                                                                                                                                            if ( Functions.TestForTrue  ( ( Functions.Find( "DFmix" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                                                                {
                                                                                                                                                                                                                                __context__.SourceCodeLine = 257;
                                                                                                                                                                                                                                TO_MODULE_GENERAL  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                                                                }
                                                                                                                                                                                                                            
                                                                                                                                                                                                                            else 
                                                                                                                                                                                                                                {
                                                                                                                                                                                                                                __context__.SourceCodeLine = 258;
                                                                                                                                                                                                                                if ( Functions.TestForTrue  ( ( Functions.Find( "DFmat" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                                                                    {
                                                                                                                                                                                                                                    __context__.SourceCodeLine = 259;
                                                                                                                                                                                                                                    TO_MODULE_GENERAL  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                
                                                                                                                                                                                                                                else 
                                                                                                                                                                                                                                    {
                                                                                                                                                                                                                                    __context__.SourceCodeLine = 260;
                                                                                                                                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "DFqua" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                                                                        {
                                                                                                                                                                                                                                        __context__.SourceCodeLine = 261;
                                                                                                                                                                                                                                        TO_MODULE_GENERAL  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                    
                                                                                                                                                                                                                                    else 
                                                                                                                                                                                                                                        {
                                                                                                                                                                                                                                        __context__.SourceCodeLine = 262;
                                                                                                                                                                                                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "DFseb" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                                                                            {
                                                                                                                                                                                                                                            __context__.SourceCodeLine = 263;
                                                                                                                                                                                                                                            TO_MODULE_GENERAL  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                        
                                                                                                                                                                                                                                        else 
                                                                                                                                                                                                                                            {
                                                                                                                                                                                                                                            __context__.SourceCodeLine = 264;
                                                                                                                                                                                                                                            if ( Functions.TestForTrue  ( ( Functions.Find( "DFmeb" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                                                                                {
                                                                                                                                                                                                                                                __context__.SourceCodeLine = 265;
                                                                                                                                                                                                                                                TO_MODULE_GENERAL  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                            
                                                                                                                                                                                                                                            else 
                                                                                                                                                                                                                                                {
                                                                                                                                                                                                                                                __context__.SourceCodeLine = 266;
                                                                                                                                                                                                                                                if ( Functions.TestForTrue  ( ( Functions.Find( "DFmmt" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                                                                                    {
                                                                                                                                                                                                                                                    __context__.SourceCodeLine = 267;
                                                                                                                                                                                                                                                    TO_MODULE_GENERAL  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                
                                                                                                                                                                                                                                                else 
                                                                                                                                                                                                                                                    {
                                                                                                                                                                                                                                                    __context__.SourceCodeLine = 268;
                                                                                                                                                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "DFmos" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                                                                                        {
                                                                                                                                                                                                                                                        __context__.SourceCodeLine = 269;
                                                                                                                                                                                                                                                        TO_MODULE_GENERAL  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                    
                                                                                                                                                                                                                                                    else 
                                                                                                                                                                                                                                                        {
                                                                                                                                                                                                                                                        __context__.SourceCodeLine = 270;
                                                                                                                                                                                                                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "DFosd" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                                                                                            {
                                                                                                                                                                                                                                                            __context__.SourceCodeLine = 271;
                                                                                                                                                                                                                                                            TO_MODULE_GENERAL  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                        
                                                                                                                                                                                                                                                        else 
                                                                                                                                                                                                                                                            {
                                                                                                                                                                                                                                                            __context__.SourceCodeLine = 272;
                                                                                                                                                                                                                                                            if ( Functions.TestForTrue  ( ( Functions.Find( "DFvdo" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                                                                                                {
                                                                                                                                                                                                                                                                __context__.SourceCodeLine = 273;
                                                                                                                                                                                                                                                                TO_MODULE_GENERAL  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                            
                                                                                                                                                                                                                                                            else 
                                                                                                                                                                                                                                                                {
                                                                                                                                                                                                                                                                __context__.SourceCodeLine = 274;
                                                                                                                                                                                                                                                                if ( Functions.TestForTrue  ( ( Functions.Find( "DFflp" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                                                                                                    {
                                                                                                                                                                                                                                                                    __context__.SourceCodeLine = 275;
                                                                                                                                                                                                                                                                    TO_MODULE_GENERAL  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                
                                                                                                                                                                                                                                                                else 
                                                                                                                                                                                                                                                                    {
                                                                                                                                                                                                                                                                    __context__.SourceCodeLine = 276;
                                                                                                                                                                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "DFsiz" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                                                                                                        {
                                                                                                                                                                                                                                                                        __context__.SourceCodeLine = 277;
                                                                                                                                                                                                                                                                        TO_MODULE_GENERAL  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                                    
                                                                                                                                                                                                                                                                    else 
                                                                                                                                                                                                                                                                        {
                                                                                                                                                                                                                                                                        __context__.SourceCodeLine = 278;
                                                                                                                                                                                                                                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "DFfro" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                                                                                                            {
                                                                                                                                                                                                                                                                            __context__.SourceCodeLine = 279;
                                                                                                                                                                                                                                                                            TO_MODULE_GENERAL  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                                        
                                                                                                                                                                                                                                                                        else 
                                                                                                                                                                                                                                                                            {
                                                                                                                                                                                                                                                                            __context__.SourceCodeLine = 280;
                                                                                                                                                                                                                                                                            if ( Functions.TestForTrue  ( ( Functions.Find( "DFbda" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                                                                                                                {
                                                                                                                                                                                                                                                                                __context__.SourceCodeLine = 281;
                                                                                                                                                                                                                                                                                TO_MODULE_GENERAL  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                                            
                                                                                                                                                                                                                                                                            else 
                                                                                                                                                                                                                                                                                {
                                                                                                                                                                                                                                                                                __context__.SourceCodeLine = 282;
                                                                                                                                                                                                                                                                                if ( Functions.TestForTrue  ( ( Functions.Find( "DFlay" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                                                                                                                    {
                                                                                                                                                                                                                                                                                    __context__.SourceCodeLine = 283;
                                                                                                                                                                                                                                                                                    TO_MODULE_GENERAL  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                                
                                                                                                                                                                                                                                                                                else 
                                                                                                                                                                                                                                                                                    {
                                                                                                                                                                                                                                                                                    __context__.SourceCodeLine = 284;
                                                                                                                                                                                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "DFtra" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                                                                                                                        {
                                                                                                                                                                                                                                                                                        __context__.SourceCodeLine = 285;
                                                                                                                                                                                                                                                                                        TO_MODULE_GENERAL  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                                                    
                                                                                                                                                                                                                                                                                    else 
                                                                                                                                                                                                                                                                                        {
                                                                                                                                                                                                                                                                                        __context__.SourceCodeLine = 286;
                                                                                                                                                                                                                                                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "SBsta" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                                                                                                                            {
                                                                                                                                                                                                                                                                                            __context__.SourceCodeLine = 287;
                                                                                                                                                                                                                                                                                            TO_MODULE_GENERAL  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                                                        
                                                                                                                                                                                                                                                                                        else 
                                                                                                                                                                                                                                                                                            {
                                                                                                                                                                                                                                                                                            __context__.SourceCodeLine = 288;
                                                                                                                                                                                                                                                                                            // Any line with an asterisk anywhere goes to
                                                                                                                                                                                                                                                                                            // TO_MODULE_GENERAL here, once every earlier token
                                                                                                                                                                                                                                                                                            // has failed. SBprg and SGswm below go to the same
                                                                                                                                                                                                                                                                                            // output, so this test changes only which branch
                                                                                                                                                                                                                                                                                            // writes the line, not the result.
                                                                                                                                                                                                                                                                                            if ( Functions.TestForTrue  ( ( Functions.Find( "*" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                                                                                                                                {
                                                                                                                                                                                                                                                                                                __context__.SourceCodeLine = 289;
                                                                                                                                                                                                                                                                                                TO_MODULE_GENERAL  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                                                            
                                                                                                                                                                                                                                                                                            else 
                                                                                                                                                                                                                                                                                                {
                                                                                                                                                                                                                                                                                                __context__.SourceCodeLine = 290;
                                                                                                                                                                                                                                                                                                if ( Functions.TestForTrue  ( ( Functions.Find( "SBprg" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                                                                                                                                    {
                                                                                                                                                                                                                                                                                                    __context__.SourceCodeLine = 291;
                                                                                                                                                                                                                                                                                                    TO_MODULE_GENERAL  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                                                
                                                                                                                                                                                                                                                                                                else 
                                                                                                                                                                                                                                                                                                    {
                                                                                                                                                                                                                                                                                                    __context__.SourceCodeLine = 292;
                                                                                                                                                                                                                                                                                                    // The last test. A line that fails it matched
                                                                                                                                                                                                                                                                                                    // nothing and is discarded: it has already been
                                                                                                                                                                                                                                                                                                    // removed from FROM_MIDRA and no output is written.
                                                                                                                                                                                                                                                                                                    // For example, the '0\r\n' left after a '#0' marker
                                                                                                                                                                                                                                                                                                    // ends here.
                                                                                                                                                                                                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "SGswm" , TRAITE_LOCAL ))  ) ) 
                                                                                                                                                                                                                                                                                                        {
                                                                                                                                                                                                                                                                                                        __context__.SourceCodeLine = 293;
                                                                                                                                                                                                                                                                                                        TO_MODULE_GENERAL  .UpdateValue ( TRAITE_LOCAL  ) ; 
                                                                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                                                                    
                                                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                                                
                                                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                                                            
                                                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                                                        
                                                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                                                    
                                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                                
                                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                                            
                                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                                        
                                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                                    
                                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                                
                                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                                            
                                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                                        
                                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                                    
                                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                                
                                                                                                                                                                                                                                                }
                                                                                                                                                                                                                                            
                                                                                                                                                                                                                                            }
                                                                                                                                                                                                                                        
                                                                                                                                                                                                                                        }
                                                                                                                                                                                                                                    
                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                
                                                                                                                                                                                                                                }
                                                                                                                                                                                                                            
                                                                                                                                                                                                                            }
                                                                                                                                                                                                                        
                                                                                                                                                                                                                        }
                                                                                                                                                                                                                    
                                                                                                                                                                                                                    }
                                                                                                                                                                                                                
                                                                                                                                                                                                                }
                                                                                                                                                                                                            
                                                                                                                                                                                                            }
                                                                                                                                                                                                        
                                                                                                                                                                                                        }
                                                                                                                                                                                                    
                                                                                                                                                                                                    }
                                                                                                                                                                                                
                                                                                                                                                                                                }
                                                                                                                                                                                            
                                                                                                                                                                                            }
                                                                                                                                                                                        
                                                                                                                                                                                        }
                                                                                                                                                                                    
                                                                                                                                                                                    }
                                                                                                                                                                                
                                                                                                                                                                                }
                                                                                                                                                                            
                                                                                                                                                                            }
                                                                                                                                                                        
                                                                                                                                                                        }
                                                                                                                                                                    
                                                                                                                                                                    }
                                                                                                                                                                
                                                                                                                                                                }
                                                                                                                                                            
                                                                                                                                                            }
                                                                                                                                                        
                                                                                                                                                        }
                                                                                                                                                    
                                                                                                                                                    }
                                                                                                                                                
                                                                                                                                                }
                                                                                                                                            
                                                                                                                                            }
                                                                                                                                        
                                                                                                                                        }
                                                                                                                                    
                                                                                                                                    }
                                                                                                                                
                                                                                                                                }
                                                                                                                            
                                                                                                                            }
                                                                                                                        
                                                                                                                        }
                                                                                                                    
                                                                                                                    }
                                                                                                                
                                                                                                                }
                                                                                                            
                                                                                                            }
                                                                                                        
                                                                                                        }
                                                                                                    
                                                                                                    }
                                                                                                
                                                                                                }
                                                                                            
                                                                                            }
                                                                                        
                                                                                        }
                                                                                    
                                                                                    }
                                                                                
                                                                                }
                                                                            
                                                                            }
                                                                        
                                                                        }
                                                                    
                                                                    }
                                                                
                                                                }
                                                            
                                                            }
                                                        
                                                        }
                                                    
                                                    }
                                                
                                                }
                                            
                                            }
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    }
                
                }
            
            }
        __context__.SourceCodeLine = 297;
        // This reset is reached on the normal loop exit and after both break statements. It
        // re-arms the guard in FROM_MIDRA_OnChange_0 for the next change event.
        TRAITE_BUFFER_IN_PROGRESS = (ushort) ( 0 ) ; 
        
        }
        
    /// <summary>
    /// Entry point for every serial change on FROM_MIDRA, attached in LogosSplusInitialize. It runs
    /// TRAITE_RX directly, so all complete lines are drained, or the lock is applied, within this
    /// one event.
    /// </summary>
    object FROM_MIDRA_OnChange_0 ( Object __EventInfo__ )
    
        { 
        // The event argument is cast to SignalEventArgs. That same object is passed to
        // SplusThreadStartCode at the start and to ObjectFinallyHandler at the end.
        SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
            
            __context__.SourceCodeLine = 307;
            // This is the re-entrancy guard. While a pass of TRAITE_RX is running, further change
            // events return at once and do not start a second pass. The data they bring is not
            // lost. It waits in FROM_MIDRA, and the running loop in TRAITE_RX re-tests the buffer
            // on every iteration, so it consumes that data. Parsing can start again only because
            // the end of TRAITE_RX resets the flag to 0.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TRAITE_BUFFER_IN_PROGRESS == 0))  ) ) 
                {
                __context__.SourceCodeLine = 308;
                // Called synchronously. The handler does not return until the loop in TRAITE_RX
                // has drained every complete line or stopped at a break.
                TRAITE_RX (  __context__  ) ; 
                }
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArgs__); }
        return this;
        
    }
    
/// <summary>
/// Builds every signal and internal string and registers each signal with the base class under its
/// index constant. The change handler is attached only after FROM_MIDRA and the wait callback
/// exist, so TRAITE_RX never runs against an unset buffer or starts a wait with an unset callback.
/// </summary>
public override void LogosSplusInitialize()
{
    // Creates socket information for one socket and copies its host-name resolver into
    // InitialParametersClass.
    SocketInfo __socketinfo__ = new SocketInfo( 1, this );
    InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
    // Created first, then given its attribute list and passed to the base class as NVRAM at the
    // end of this method.
    _SplusNVRAM = new SplusNVRAM( this );
    // A 50-character ASCII string, the same size as TRAITE_LOCAL in TRAITE_RX.
    STRING_TO_PARSE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , 50, this );
    // TRASH is as large as FROM_MIDRA, so the prefix removed in TRAITE_RX always fits, even when
    // the '#' is the last of 5000 buffered characters.
    TRASH  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , 5000, this );
    
    // Fills array positions 1 and 2. Each member's signal index is the base constant plus i, so 0
    // and 1.
    SCREEN_AVAILABLE = new InOutArray<DigitalInput>( 2, this );
    for( uint i = 0; i < 2; i++ )
    {
        SCREEN_AVAILABLE[i+1] = new DigitalInput( SCREEN_AVAILABLE__DigitalInput__ + i, SCREEN_AVAILABLE__DigitalInput__, this );
        m_DigitalInputList.Add( SCREEN_AVAILABLE__DigitalInput__ + i, SCREEN_AVAILABLE[i+1] );
    }
    
    // Each named output is created with its index constant and added to m_StringOutputList under
    // that same index, so the constant serves as both the signal's index and its list key.
    TO_MODULE_GENERAL = new StringOutput( TO_MODULE_GENERAL__AnalogSerialOutput__, this );
    m_StringOutputList.Add( TO_MODULE_GENERAL__AnalogSerialOutput__, TO_MODULE_GENERAL );
    
    TO_MODULE_IN_VIDEO = new StringOutput( TO_MODULE_IN_VIDEO__AnalogSerialOutput__, this );
    m_StringOutputList.Add( TO_MODULE_IN_VIDEO__AnalogSerialOutput__, TO_MODULE_IN_VIDEO );
    
    TO_MODULE_AUDIO = new StringOutput( TO_MODULE_AUDIO__AnalogSerialOutput__, this );
    m_StringOutputList.Add( TO_MODULE_AUDIO__AnalogSerialOutput__, TO_MODULE_AUDIO );
    
    TO_MODULE_FRAME = new StringOutput( TO_MODULE_FRAME__AnalogSerialOutput__, this );
    m_StringOutputList.Add( TO_MODULE_FRAME__AnalogSerialOutput__, TO_MODULE_FRAME );
    
    TO_MODULE_SCREEN0_LAYER = new StringOutput( TO_MODULE_SCREEN0_LAYER__AnalogSerialOutput__, this );
    m_StringOutputList.Add( TO_MODULE_SCREEN0_LAYER__AnalogSerialOutput__, TO_MODULE_SCREEN0_LAYER );
    
    TO_MODULE_SCREEN1_LAYER = new StringOutput( TO_MODULE_SCREEN1_LAYER__AnalogSerialOutput__, this );
    m_StringOutputList.Add( TO_MODULE_SCREEN1_LAYER__AnalogSerialOutput__, TO_MODULE_SCREEN1_LAYER );
    
    TO_MODULE_SCREEN0_PRESETS = new StringOutput( TO_MODULE_SCREEN0_PRESETS__AnalogSerialOutput__, this );
    m_StringOutputList.Add( TO_MODULE_SCREEN0_PRESETS__AnalogSerialOutput__, TO_MODULE_SCREEN0_PRESETS );
    
    TO_MODULE_SCREEN1_PRESETS = new StringOutput( TO_MODULE_SCREEN1_PRESETS__AnalogSerialOutput__, this );
    m_StringOutputList.Add( TO_MODULE_SCREEN1_PRESETS__AnalogSerialOutput__, TO_MODULE_SCREEN1_PRESETS );
    
    // Five outputs at array positions 1 to 5, with signal indices 8 to 12 directly after the named
    // outputs.
    RESERVED = new InOutArray<StringOutput>( 5, this );
    for( uint i = 0; i < 5; i++ )
    {
        RESERVED[i+1] = new StringOutput( RESERVED__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( RESERVED__AnalogSerialOutput__ + i, RESERVED[i+1] );
    }
    
    // The only string input, holding up to 5000 characters and registered as index 0 in
    // m_StringInputList. Its change event drives all parsing.
    FROM_MIDRA = new BufferInput( FROM_MIDRA__AnalogSerialInput__, 5000, this );
    m_StringInputList.Add( FROM_MIDRA__AnalogSerialInput__, FROM_MIDRA );
    
    // Created here, ahead of the handler that can lead to CreateWait, so every CreateWait call
    // receives a callback that exists.
    TIME_OUTLOCK_BUFFER_Callback = new WaitFunction( TIME_OUTLOCK_BUFFER_CallbackFn );
    
    
    // Attached last. From this point on, each serial change on FROM_MIDRA calls
    // FROM_MIDRA_OnChange_0.
    FROM_MIDRA.OnSerialChange.Add( new InputChangeHandlerWrapper( FROM_MIDRA_OnChange_0, false ) );
    
    // Fills the NVRAM object's attribute list and then hands it to the base class. SplusNVRAM
    // declares no members, so nothing is kept in it.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    NVRAM = _SplusNVRAM;
    
}

/// <summary>
/// Empty override; all setup for this module is done in LogosSplusInitialize.
/// </summary>
public override void LogosSimplSharpInitialize()
{
    
    
}

/// <summary>
/// Passes the instance name, reference ID and string encoding straight to SplusObject. The signals
/// are created later, in LogosSplusInitialize, not here.
/// </summary>
public UserModuleClass_MIDRA_PROC_V1_11 ( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}

/// <summary>
/// Returns 1 for null and 0 otherwise, the integer form of true and false used by the helper
/// methods in this class.
/// </summary>
public int IsNull( object obj ) { if (obj == null ) return 1; else return 0; }


/// <summary>
/// Wraps CEvent so that its Boolean results come back as 1 or 0. The new members hide the base ones
/// and call them directly.
/// </summary>
public class __CEvent__ : CEvent
    {
    public __CEvent__() : base() {}             public new void Close() { base.Close(); }
    
       
       public new int Reset() { if (base.Reset() == true) return 1; else return 0; }
       
       public new int Set() { if (base.Set() == true) return 1; else return 0; }
       
       /// <summary>
       /// Returns 1 when the base Wait with timeOutInMs returns true, otherwise 0.
       /// </summary>
       public new int Wait( int timeOutInMs ) { if (base.Wait( timeOutInMs ) == true) return 1; else return 0; }
       
       }
/// <summary>
/// Gives CMutex the same integer wrapping as __CEvent__ gives CEvent.
/// </summary>
public class __CMutex__ : CMutex
    {
    public __CMutex__() : base() {}             public new void Close() { base.Close(); }
    
       
       public new void ReleaseMutex() { base.ReleaseMutex(); }
       
       /// <summary>
       /// Returns 1 when the base WaitForMutex returns true, otherwise 0. ReleaseMutex and Close
       /// pass straight through to the base.
       /// </summary>
       public new int WaitForMutex() { if (base.WaitForMutex() == true) return 1; else return 0; }
       }


/// <summary>
/// The class has only a constructor, which passes the caller to SplusStructureBase, so the module
/// keeps no values in NVRAM.
/// </summary>
[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
};

}
}
