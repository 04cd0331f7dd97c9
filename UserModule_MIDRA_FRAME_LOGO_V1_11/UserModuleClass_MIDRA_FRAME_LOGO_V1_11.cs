/*
 * Queries a device over a serial string pair and shows the answers on per-slot outputs numbered 1
 * to 8. It asks whether each of eight frames (numbered 0 to 7) and eight logos (numbered 8 to 15)
 * is valid, and the width and height of each valid one. A push on REFRESH_ALL sends one validity
 * query per frame and logo, then pulses NEXT_MODULE_REFRESH_OS and sets MODULE_READY. Replies
 * collect in FROM_MIDRA, and each change runs TRAITE_RX, which sets the valid flags and sends a
 * size query for every slot reported valid; the replies to that query fill the width and height
 * outputs. The per-slot push buttons resend the size query for one slot, but only after a refresh
 * has finished and only for a slot already flagged valid. Replies are matched to slots by the
 * number they carry, not by which request caused them.
 */
using System;
using Crestron;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_MIDRA_FRAME_LOGO_V1_11
{

    /// <summary>
    /// Module class whose signals are created and wired to handlers in LogosSplusInitialize; each
    /// handler starts through SplusThreadStartCode and gets an execution context for that event.
    /// </summary>
    public class UserModuleClass_MIDRA_FRAME_LOGO_V1_11 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        
        /// <summary>
        /// Digital input numbers: REFRESH_ALL is 0, the eight frame buttons take 1 to 8 and the
        /// eight logo buttons 9 to 16, since LogosSplusInitialize adds the loop index 0 to 7 to
        /// each base.
        /// </summary>
        private const uint REFRESH_ALL__DigitalInput__ = 0;
        private const uint CHECK_FRAME_INFOS_PB__DigitalInput__ = 1;
        private const uint CHECK_LOGO_INFOS_PB__DigitalInput__ = 9;
        private const uint FROM_MIDRA__AnalogSerialInput__ = 0;
        /// <summary>
        /// Digital output numbers: REFRESH_IN_PROGRESS_FB is 0, NEXT_MODULE_REFRESH_OS is 1, the
        /// frame valid flags take 2 to 9 and the logo valid flags 10 to 17.
        /// </summary>
        private const uint REFRESH_IN_PROGRESS_FB__DigitalOutput__ = 0;
        private const uint NEXT_MODULE_REFRESH_OS__DigitalOutput__ = 1;
        private const uint FRAME_VALID_FB__DigitalOutput__ = 2;
        private const uint LOGO_VALID_FB__DigitalOutput__ = 10;
        /// <summary>
        /// Analog and string outputs share one numbering. The four size arrays take 0 to 7, 8 to
        /// 15, 16 to 23 and 24 to 31, and MESSAGE_TXT and TO_MIDRA follow at 32 and 33, so changing
        /// an array length means moving every later base.
        /// </summary>
        private const uint FRAME_WIDTH_FB__AnalogSerialOutput__ = 0;
        private const uint FRAME_HEIGHT_FB__AnalogSerialOutput__ = 8;
        private const uint LOGO_WIDTH_FB__AnalogSerialOutput__ = 16;
        private const uint LOGO_HEIGHT_FB__AnalogSerialOutput__ = 24;
        private const uint MESSAGE_TXT__AnalogSerialOutput__ = 32;
        private const uint TO_MIDRA__AnalogSerialOutput__ = 33;
        private DigitalInput REFRESH_ALL;
        private InOutArray<DigitalInput> CHECK_FRAME_INFOS_PB;
        private InOutArray<DigitalInput> CHECK_LOGO_INFOS_PB;
        /// <summary>
        /// Receive buffer of 5000 characters. Incoming text is added to it, and TRAITE_RX removes
        /// whole lines from its front, so a partial line stays there until its CR/LF arrives.
        /// </summary>
        private InOutArray<BufferInput> FROM_MIDRA;
        private DigitalOutput REFRESH_IN_PROGRESS_FB;
        private DigitalOutput NEXT_MODULE_REFRESH_OS;
        /// <summary>
        /// Element k (1 to 8) is the valid flag for frame number k-1. TRAITE_RX writes it from
        /// PSfrv replies, and CHECK_FRAME_INFOS_PB_OnPush_1 reads it before sending a query.
        /// </summary>
        private InOutArray<DigitalOutput> FRAME_VALID_FB;
        /// <summary>
        /// Element k (1 to 8) is the valid flag for logo number k+7, so logo 8 lands in element 1.
        /// It is written from PSlov replies and read by CHECK_LOGO_INFOS_PB_OnPush_2.
        /// </summary>
        private InOutArray<DigitalOutput> LOGO_VALID_FB;
        /// <summary>
        /// The width and height arrays use the same slot layout as the valid flags: frame k-1 and
        /// logo k+7 go in element k.
        /// </summary>
        private InOutArray<AnalogOutput> FRAME_WIDTH_FB;
        private InOutArray<AnalogOutput> FRAME_HEIGHT_FB;
        private InOutArray<AnalogOutput> LOGO_WIDTH_FB;
        private InOutArray<AnalogOutput> LOGO_HEIGHT_FB;
        /// <summary>
        /// Single-element arrays: MESSAGE_TXT carries status text for the user, and every
        /// UpdateValue on TO_MIDRA[1] emits one command string.
        /// </summary>
        private InOutArray<StringOutput> MESSAGE_TXT;
        private InOutArray<StringOutput> TO_MIDRA;
        /// <summary>
        /// Starts at 0 and becomes 1 only at the end of REFRESH_ALL_OnPush_0. Both CHECK handlers
        /// refuse to query while it is 0, and a new refresh sets it back to 0 while it runs.
        /// </summary>
        private ushort MODULE_READY = 0;
        private ushort ASKED_FRAME = 0;
        private ushort ASKED_LOGO = 0;
        /// <summary>
        /// Loop variable of both query loops in REFRESH_ALL_OnPush_0, each running from 0 to 7.
        /// </summary>
        private ushort REFRESH_ALL_COUNT = 0;
        private ushort REFRESH_LOGO_COUNT = 0;
        /// <summary>
        /// Command text built by GET_FRAME_INFOS and GET_LOGO_INFOS, up to 250 characters. Both
        /// overwrite it before appending, so nothing carries over from one call to the next.
        /// </summary>
        private CrestronString REFRESH_DATA_TO_SEND;
        /// <summary>
        /// Set to 1 while TRAITE_RX drains the buffer. FROM_MIDRA_OnChange_3 tests it and also
        /// resets it in its catch.
        /// </summary>
        private ushort TRAITE_BUFFER_IN_PROGRESS = 0;
        /// <summary>
        /// Scratch values of TRAITE_RX: DATA1 holds the slot index worked out from a reply, DATA2
        /// the valid digit and DATA3 a size.
        /// </summary>
        private ushort DATA1 = 0;
        private ushort DATA2 = 0;
        private ushort DATA3 = 0;
        private ushort DATA4 = 0;
        /// <summary>
        /// STRING_TO_PARSE holds the line being parsed (50 characters) and is cut down as parts are
        /// removed. TRASH receives each removed prefix, which is either read for the slot number or
        /// dropped.
        /// </summary>
        private CrestronString STRING_TO_PARSE;
        private CrestronString TRASH;
        private ushort GET_INFOS_COUNT = 0;
        private ushort GET_LABEL_COUNT = 0;
        private CrestronString[] MEM_FRAME_NAME;
        private CrestronString[] MEM_LOGO_NAME;
        private CrestronString LEFT_PART_NAME;
        private CrestronString RIGHT_PART_NAME;
        /// <summary>
        /// Holds the module's non-volatile structure. It is created in LogosSplusInitialize and
        /// handed to the base NVRAM property.
        /// </summary>
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Wraps CEvent so that Reset, Set and Wait return 1 for true and 0 for false instead of
        /// bool.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() : base() {}
            public new void Close() { base.Close(); }
            public new int Reset() { return base.Reset() ? 1 : 0; }
            public new int Set() { return base.Set() ? 1 : 0; }
            public new int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        }
        
        /// <summary>
        /// Wraps CMutex so that WaitForMutex returns 1 for true and 0 for false instead of bool.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() : base() {}
            public new void Close() { base.Close(); }
            public new void ReleaseMutex() { base.ReleaseMutex(); }
            public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
         /// <summary>
         /// Returns 1 when obj is null and 0 otherwise.
         /// </summary>
         public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
        
        /// <summary>
        /// Sends the width and height queries for frame number NUM (0 to 7) in one string; for NUM
        /// 3 the text is "3,PSfsh3,PSfsv". The replies come back later through FROM_MIDRA, and
        /// TRAITE_RX parses them into FRAME_WIDTH_FB and FRAME_HEIGHT_FB element NUM+1. This method
        /// does not wait for them.
        /// </summary>
        private void GET_FRAME_INFOS (  SplusExecutionContext __context__, ushort NUM ) 
            { 
            
            __context__.SourceCodeLine = 86;
            REFRESH_DATA_TO_SEND  .UpdateValue ( Functions.ItoA (  (int) ( NUM )  ) + ",PSfsh"  ) ; 
            __context__.SourceCodeLine = 87;
            REFRESH_DATA_TO_SEND  .UpdateValue ( REFRESH_DATA_TO_SEND + Functions.ItoA (  (int) ( NUM )  ) + ",PSfsv"  ) ; 
            __context__.SourceCodeLine = 88;
            // A single UpdateValue, so both queries leave together as one string with no separator
            // between them.
            TO_MIDRA [ 1 ]  .UpdateValue ( REFRESH_DATA_TO_SEND  ) ; 
            
            }
            
        /// <summary>
        /// Same as GET_FRAME_INFOS, but for logos. NUM is the logo number 8 to 15, so NUM 8 sends
        /// "8,PSlsh8,PSlsv", and the replies fill LOGO_WIDTH_FB and LOGO_HEIGHT_FB element NUM-7.
        /// </summary>
        private void GET_LOGO_INFOS (  SplusExecutionContext __context__, ushort NUM ) 
            { 
            
            __context__.SourceCodeLine = 93;
            REFRESH_DATA_TO_SEND  .UpdateValue ( Functions.ItoA (  (int) ( NUM )  ) + ",PSlsh"  ) ; 
            __context__.SourceCodeLine = 94;
            REFRESH_DATA_TO_SEND  .UpdateValue ( REFRESH_DATA_TO_SEND + Functions.ItoA (  (int) ( NUM )  ) + ",PSlsv"  ) ; 
            __context__.SourceCodeLine = 95;
            TO_MIDRA [ 1 ]  .UpdateValue ( REFRESH_DATA_TO_SEND  ) ; 
            
            }
            
        /// <summary>
        /// Drains FROM_MIDRA one CR/LF-terminated line at a time and routes each line by the first
        /// command tag it contains. Tags are tested in a fixed order, so a line is handled under
        /// only one tag. A line with none of the tags is consumed and dropped.
        /// TRAITE_BUFFER_IN_PROGRESS stays 1 for the whole drain so FROM_MIDRA_OnChange_3 does not
        /// start a second parse. Data arriving meanwhile is picked up by this loop, because it
        /// rechecks the buffer for a complete line. A partial line waits for a later change.
        /// </summary>
        private void TRAITE_RX (  SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 100;
            TRAITE_BUFFER_IN_PROGRESS = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 101;
            // Find returns the position of the first CR/LF, or 0 if there is none, so the loop
            // ends as soon as no complete line remains.
            while ( Functions.TestForTrue  ( ( Functions.Find( "\u000D\u000A" , FROM_MIDRA[ 1 ] ) ) ) ) 
                {
                __context__.SourceCodeLine = 104;
                // Remove cuts everything up to and including the first CR/LF out of FROM_MIDRA and
                // returns it, so STRING_TO_PARSE keeps the line ending as well.
                STRING_TO_PARSE  .UpdateValue ( Functions.Remove ( "\u000D\u000A" , FROM_MIDRA [ 1 ] )  ) ; 
                __context__.SourceCodeLine = 106;
                // Example: for the line "PSfrv3,1" plus CR/LF, this test matches. The two Removes
                // below then leave "PSfrv" and then "3," in TRASH, and STRING_TO_PARSE becomes "1"
                // plus CR/LF. Any text before the tag is cut away along with it.
                if ( Functions.TestForTrue  ( ( Functions.Find( "PSfrv" , STRING_TO_PARSE ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 108;
                    TRASH  .UpdateValue ( Functions.Remove ( "PSfrv" , STRING_TO_PARSE )  ) ; 
                    __context__.SourceCodeLine = 109;
                    // The second Remove cuts up to and including the first comma after the tag;
                    // the text it returns, such as "3,", carries the slot number.
                    TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                    __context__.SourceCodeLine = 110;
                    // Atoi reads the number held in TRASH: 3 for "3,".
                    DATA1 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                    __context__.SourceCodeLine = 111;
                    // Takes the first character after the comma and turns it from an ASCII digit
                    // into its value by subtracting 48 ('0'): '1' gives 1 and '0' gives 0.
                    DATA2 = (ushort) ( (Byte( STRING_TO_PARSE , (int)( 1 ) ) - 48) ) ; 
                    __context__.SourceCodeLine = 112;
                    // Frame number n goes to element n+1, so frame 3 sets FRAME_VALID_FB[4].
                    FRAME_VALID_FB [ (DATA1 + 1)]. Value = (ushort) ( DATA2 ) ; 
                    __context__.SourceCodeLine = 113;
                    // Only a valid frame gets its sizes asked for, so during REFRESH_ALL each
                    // reply reporting a valid frame adds a size query of its own.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( DATA2 == 1 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 114;
                        GET_FRAME_INFOS (  __context__ , (ushort)( DATA1 )) ; 
                        } 
                    
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 116;
                    if ( Functions.TestForTrue  ( ( Functions.Find( "PSlov" , STRING_TO_PARSE ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 118;
                        TRASH  .UpdateValue ( Functions.Remove ( "PSlov" , STRING_TO_PARSE )  ) ; 
                        __context__.SourceCodeLine = 119;
                        TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                        __context__.SourceCodeLine = 120;
                        // Logo replies carry numbers 8 to 15. Subtracting 8 gives 0 to 7, and the
                        // +1 below puts logo 8 in element 1 and logo 15 in element 8.
                        DATA1 = (ushort) ( (Functions.Atoi( TRASH ) - 8) ) ; 
                        __context__.SourceCodeLine = 121;
                        DATA2 = (ushort) ( (Byte( STRING_TO_PARSE , (int)( 1 ) ) - 48) ) ; 
                        __context__.SourceCodeLine = 122;
                        LOGO_VALID_FB [ (DATA1 + 1)]. Value = (ushort) ( DATA2 ) ; 
                        __context__.SourceCodeLine = 123;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( DATA2 == 1 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 124;
                            // Adds 8 back so the size query uses the logo's own number; element 1,
                            // for example, queries logo 8.
                            GET_LOGO_INFOS (  __context__ , (ushort)( (DATA1 + 8) )) ; 
                            } 
                        
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 126;
                        if ( Functions.TestForTrue  ( ( Functions.Find( "PSfsh" , STRING_TO_PARSE ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 128;
                            TRASH  .UpdateValue ( Functions.Remove ( "PSfsh" , STRING_TO_PARSE )  ) ; 
                            __context__.SourceCodeLine = 129;
                            TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                            __context__.SourceCodeLine = 130;
                            // Size replies split the same way. For "PSfsh3,640", TRASH gets "3,"
                            // so DATA1 is 3, and Atoi on the remaining "640" gives DATA3.
                            DATA1 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                            __context__.SourceCodeLine = 131;
                            DATA3 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                            __context__.SourceCodeLine = 132;
                            // Frame 3's width goes to FRAME_WIDTH_FB[4], matching the layout of
                            // the valid flags.
                            FRAME_WIDTH_FB [ (DATA1 + 1)]. Value = (ushort) ( DATA3 ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 134;
                            if ( Functions.TestForTrue  ( ( Functions.Find( "PSlsh" , STRING_TO_PARSE ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 136;
                                TRASH  .UpdateValue ( Functions.Remove ( "PSlsh" , STRING_TO_PARSE )  ) ; 
                                __context__.SourceCodeLine = 137;
                                TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                __context__.SourceCodeLine = 138;
                                // Subtracting 7 maps logo numbers 8 to 15 straight to elements 1
                                // to 8, the same slots that the -8 and +1 of the PSlov branch
                                // reach.
                                DATA1 = (ushort) ( (Functions.Atoi( TRASH ) - 7) ) ; 
                                __context__.SourceCodeLine = 139;
                                DATA3 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                __context__.SourceCodeLine = 140;
                                LOGO_WIDTH_FB [ DATA1]. Value = (ushort) ( DATA3 ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 142;
                                if ( Functions.TestForTrue  ( ( Functions.Find( "PSfsv" , STRING_TO_PARSE ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 144;
                                    TRASH  .UpdateValue ( Functions.Remove ( "PSfsv" , STRING_TO_PARSE )  ) ; 
                                    __context__.SourceCodeLine = 145;
                                    TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                    __context__.SourceCodeLine = 146;
                                    // Height replies are parsed exactly like width replies; only
                                    // the target array differs.
                                    DATA1 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                    __context__.SourceCodeLine = 147;
                                    DATA3 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                    __context__.SourceCodeLine = 148;
                                    FRAME_HEIGHT_FB [ (DATA1 + 1)]. Value = (ushort) ( DATA3 ) ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 150;
                                    if ( Functions.TestForTrue  ( ( Functions.Find( "PSlsv" , STRING_TO_PARSE ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 152;
                                        TRASH  .UpdateValue ( Functions.Remove ( "PSlsv" , STRING_TO_PARSE )  ) ; 
                                        __context__.SourceCodeLine = 153;
                                        TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                        __context__.SourceCodeLine = 154;
                                        // Same -7 mapping as the PSlsh branch: logo 12 writes
                                        // LOGO_HEIGHT_FB[5].
                                        DATA1 = (ushort) ( (Functions.Atoi( TRASH ) - 7) ) ; 
                                        __context__.SourceCodeLine = 155;
                                        DATA3 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                        __context__.SourceCodeLine = 156;
                                        LOGO_HEIGHT_FB [ DATA1]. Value = (ushort) ( DATA3 ) ; 
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    }
                
                __context__.SourceCodeLine = 101;
                }
            
            __context__.SourceCodeLine = 159;
            TRAITE_BUFFER_IN_PROGRESS = (ushort) ( 0 ) ; 
            
            }
            
        /// <summary>
        /// Runs a full refresh. It clears MODULE_READY, raises REFRESH_IN_PROGRESS_FB and sends a
        /// validity query for each frame number 0 to 7 and each logo number 8 to 15. It then
        /// pauses, reports completion, pulses NEXT_MODULE_REFRESH_OS and re-enables the CHECK
        /// buttons. It only sends; TRAITE_RX handles the answers, and this handler never reads
        /// them.
        /// </summary>
        object REFRESH_ALL_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 168;
                // Blocks both CHECK handlers while the slots are being queried again.
                MODULE_READY = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 169;
                REFRESH_IN_PROGRESS_FB.Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 170;
                MESSAGE_TXT [ 1 ]  .UpdateValue ( "Module frame/logo initializing"  ) ; 
                __context__.SourceCodeLine = 172;
                {
                    int __FN_FORSTART_VAL__1 = (int) ( 0 ) ;
                    int __FN_FOREND_VAL__1 = (int)7; 
                    int __FN_FORSTEP_VAL__1 = (int)1; 
                        ushort __FN_FOREND_VAL___SPLS_TMPVAR__INDEX__1 = (ushort)(__FN_FOREND_VAL__1);
                        ushort __FN_FORSTART_VAL___SPLS_TMPVAR__INDEX__1 = (ushort)(__FN_FORSTART_VAL__1);
                        
                        // Counts from 0 to 7 inclusive, giving 8 queries. The start and end tests
                        // also cover a negative step, which cannot occur here because the step is
                        // 1.
                        for ( REFRESH_ALL_COUNT  = __FN_FORSTART_VAL___SPLS_TMPVAR__INDEX__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (REFRESH_ALL_COUNT  >= __FN_FORSTART_VAL___SPLS_TMPVAR__INDEX__1) && (REFRESH_ALL_COUNT  <= __FN_FOREND_VAL___SPLS_TMPVAR__INDEX__1) ) : ( (REFRESH_ALL_COUNT  <= __FN_FORSTART_VAL___SPLS_TMPVAR__INDEX__1) && (REFRESH_ALL_COUNT  >= __FN_FOREND_VAL___SPLS_TMPVAR__INDEX__1) ) ; REFRESH_ALL_COUNT  += (ushort)(__FN_FORSTEP_VAL__1) ) 
                            { 
                            __context__.SourceCodeLine = 174;
                            // Sends, for example, "0,PSfrv" for frame 0, one command per string.
                            TO_MIDRA [ 1 ]  .UpdateValue ( Functions.ItoA (  (int) ( REFRESH_ALL_COUNT ) ) + ",PSfrv"  ) ; 
                            __context__.SourceCodeLine = 175;
                            // Spaces the commands apart with Delay(30) after each one, so the
                            // eight frame queries take at least eight such pauses.
                            Functions.Delay (  (int) ( 30 ) ) ; 
                            __context__.SourceCodeLine = 172;
                            } 
                        
                    __context__.SourceCodeLine = 172;
                    } 
                
                __context__.SourceCodeLine = 178;
                {
                    int __FN_FORSTART_VAL__1 = (int) ( 0 ) ;
                    int __FN_FOREND_VAL__1 = (int)7; 
                    int __FN_FORSTEP_VAL__1 = (int)1; 
                        ushort __FN_FOREND_VAL___SPLS_TMPVAR__INDEX__1 = (ushort)(__FN_FOREND_VAL__1);
                        ushort __FN_FORSTART_VAL___SPLS_TMPVAR__INDEX__1 = (ushort)(__FN_FORSTART_VAL__1);
                        
                        for ( REFRESH_ALL_COUNT  = __FN_FORSTART_VAL___SPLS_TMPVAR__INDEX__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (REFRESH_ALL_COUNT  >= __FN_FORSTART_VAL___SPLS_TMPVAR__INDEX__1) && (REFRESH_ALL_COUNT  <= __FN_FOREND_VAL___SPLS_TMPVAR__INDEX__1) ) : ( (REFRESH_ALL_COUNT  <= __FN_FORSTART_VAL___SPLS_TMPVAR__INDEX__1) && (REFRESH_ALL_COUNT  >= __FN_FOREND_VAL___SPLS_TMPVAR__INDEX__1) ) ; REFRESH_ALL_COUNT  += (ushort)(__FN_FORSTEP_VAL__1) ) 
                            { 
                            __context__.SourceCodeLine = 180;
                            // Logo numbers start at 8, so the counter's 0 to 7 becomes 8 to 15, as
                            // in "8,PSlov".
                            TO_MIDRA [ 1 ]  .UpdateValue ( Functions.ItoA (  (int) ( REFRESH_ALL_COUNT + 8 ) ) + ",PSlov"  ) ; 
                            __context__.SourceCodeLine = 181;
                            Functions.Delay (  (int) ( 30 ) ) ; 
                            __context__.SourceCodeLine = 178;
                            } 
                        
                    __context__.SourceCodeLine = 178;
                    } 
                
                __context__.SourceCodeLine = 184;
                // A final pause after the last query before completion is reported. Replies that
                // arrive later are still parsed whenever FROM_MIDRA changes, since nothing here
                // waits for them.
                Functions.Delay (  (int) ( 100 ) ) ; 
                __context__.SourceCodeLine = 185;
                MESSAGE_TXT [ 1 ]  .UpdateValue ( "Module frame/logo initialized"  ) ; 
                __context__.SourceCodeLine = 186;
                // A pulse of length 1 on NEXT_MODULE_REFRESH_OS, telling whatever is wired to it
                // that this refresh sequence has finished.
                Functions.Pulse ( 1, NEXT_MODULE_REFRESH_OS ) ; 
                __context__.SourceCodeLine = 187;
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 188;
                REFRESH_IN_PROGRESS_FB.Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 189;
                // MODULE_READY is set last, so the CHECK buttons work only once the whole sequence
                // above has run.
                MODULE_READY = (ushort) ( 1 ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Handles a push on one of the eight frame buttons. If the module is ready and the matching
    /// frame is flagged valid, it sends that frame's size queries; otherwise it writes the reason
    /// to MESSAGE_TXT.
    /// </summary>
    object CHECK_FRAME_INFOS_PB_OnPush_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 194;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( MODULE_READY == 1 ))  ) ) 
                { 
                __context__.SourceCodeLine = 196;
                // GetLastModifiedArrayIndex gives the pushed button's 1-based element. Subtracting
                // 1 gives the frame number, so button 1 asks about frame 0.
                ASKED_FRAME = (ushort) ( (Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) - 1) ) ; 
                __context__.SourceCodeLine = 198;
                REFRESH_IN_PROGRESS_FB.Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 199;
                // Adding 1 back reads the same element as the button, which is where TRAITE_RX
                // stored that frame's flag.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( FRAME_VALID_FB[ (ASKED_FRAME + 1) ] .Value == 1 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 201;
                    GET_FRAME_INFOS (  __context__ , (ushort)( ASKED_FRAME )) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 204;
                    MESSAGE_TXT [ 1 ]  .UpdateValue ( "Frame not valid"  ) ; 
                    }
                
                __context__.SourceCodeLine = 206;
                // REFRESH_IN_PROGRESS_FB is high only while the query is being sent, not until its
                // replies come back.
                REFRESH_IN_PROGRESS_FB.Value = (ushort) ( 0 ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 210;
                MESSAGE_TXT [ 1 ]  .UpdateValue ( "Module not initialized"  ) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Logo counterpart of CHECK_FRAME_INFOS_PB_OnPush_1, with the same readiness and validity checks
/// and the same messages.
/// </summary>
object CHECK_LOGO_INFOS_PB_OnPush_2 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 216;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( MODULE_READY == 1 ))  ) ) 
            { 
            __context__.SourceCodeLine = 218;
            // The button element is used as it is (1 to 8), because it is already the
            // LOGO_VALID_FB element for that logo.
            ASKED_LOGO = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 220;
            REFRESH_IN_PROGRESS_FB.Value = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 221;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( LOGO_VALID_FB[ ASKED_LOGO ] .Value == 1 ))  ) ) 
                { 
                __context__.SourceCodeLine = 223;
                // Adding 7 turns elements 1 to 8 into logo numbers 8 to 15, which is what
                // GET_LOGO_INFOS expects.
                GET_LOGO_INFOS (  __context__ , (ushort)( (ASKED_LOGO + 7) )) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 226;
                MESSAGE_TXT [ 1 ]  .UpdateValue ( "Logo not valid"  ) ; 
                }
            
            __context__.SourceCodeLine = 228;
            REFRESH_IN_PROGRESS_FB.Value = (ushort) ( 0 ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 232;
            MESSAGE_TXT [ 1 ]  .UpdateValue ( "Module not initialized"  ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Runs on each change of FROM_MIDRA and starts TRAITE_RX unless a drain is already running.
/// </summary>
object FROM_MIDRA_OnChange_3 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 238;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( TRAITE_BUFFER_IN_PROGRESS == 0 ))  ) ) 
            { 
            __context__.SourceCodeLine = 239;
            TRAITE_RX (  __context__  ) ; 
            } 
        
        
    }
    // A parse that fails part-way clears its busy flag, so the next change parses again.
    catch(Exception e) { TRAITE_BUFFER_IN_PROGRESS = (ushort) ( 0 ) ; ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Builds every string and signal of the module, registers each signal under its number from the
/// constants above, and attaches the four handlers. InOutArray elements are filled at i+1, so the
/// arrays are indexed from 1 throughout the class.
/// </summary>
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    // Fixed capacities: 250 characters for the command text, 50 for one received line, 1000 for
    // removed prefixes and 16 for each name string.
    REFRESH_DATA_TO_SEND  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 250, this );
    STRING_TO_PARSE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 50, this );
    TRASH  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 1000, this );
    LEFT_PART_NAME  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 16, this );
    RIGHT_PART_NAME  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 16, this );
    // Nine name strings each for frames and logos, each holding 16 characters.
    MEM_FRAME_NAME  = new CrestronString[ 9 ];
    for( uint i = 0; i < 9; i++ )
        MEM_FRAME_NAME [i] = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 16, this );
    MEM_LOGO_NAME  = new CrestronString[ 9 ];
    for( uint i = 0; i < 9; i++ )
        MEM_LOGO_NAME [i] = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 16, this );
    REFRESH_ALL = new DigitalInput( REFRESH_ALL__DigitalInput__, this );
    m_DigitalInputList.Add( REFRESH_ALL__DigitalInput__, REFRESH_ALL );
    
    CHECK_FRAME_INFOS_PB = new InOutArray<DigitalInput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        // Each button gets the number base+i and is also given the array base.
        CHECK_FRAME_INFOS_PB[i+1] = new DigitalInput( CHECK_FRAME_INFOS_PB__DigitalInput__ + i, CHECK_FRAME_INFOS_PB__DigitalInput__, this );
        m_DigitalInputList.Add( CHECK_FRAME_INFOS_PB__DigitalInput__ + i, CHECK_FRAME_INFOS_PB[i+1] );
    }
    
    CHECK_LOGO_INFOS_PB = new InOutArray<DigitalInput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        CHECK_LOGO_INFOS_PB[i+1] = new DigitalInput( CHECK_LOGO_INFOS_PB__DigitalInput__ + i, CHECK_LOGO_INFOS_PB__DigitalInput__, this );
        m_DigitalInputList.Add( CHECK_LOGO_INFOS_PB__DigitalInput__ + i, CHECK_LOGO_INFOS_PB[i+1] );
    }
    
    REFRESH_IN_PROGRESS_FB = new DigitalOutput( REFRESH_IN_PROGRESS_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( REFRESH_IN_PROGRESS_FB__DigitalOutput__, REFRESH_IN_PROGRESS_FB );
    
    NEXT_MODULE_REFRESH_OS = new DigitalOutput( NEXT_MODULE_REFRESH_OS__DigitalOutput__, this );
    m_DigitalOutputList.Add( NEXT_MODULE_REFRESH_OS__DigitalOutput__, NEXT_MODULE_REFRESH_OS );
    
    FRAME_VALID_FB = new InOutArray<DigitalOutput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        FRAME_VALID_FB[i+1] = new DigitalOutput( FRAME_VALID_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( FRAME_VALID_FB__DigitalOutput__ + i, FRAME_VALID_FB[i+1] );
    }
    
    LOGO_VALID_FB = new InOutArray<DigitalOutput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        LOGO_VALID_FB[i+1] = new DigitalOutput( LOGO_VALID_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( LOGO_VALID_FB__DigitalOutput__ + i, LOGO_VALID_FB[i+1] );
    }
    
    FRAME_WIDTH_FB = new InOutArray<AnalogOutput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        FRAME_WIDTH_FB[i+1] = new AnalogOutput( FRAME_WIDTH_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( FRAME_WIDTH_FB__AnalogSerialOutput__ + i, FRAME_WIDTH_FB[i+1] );
    }
    
    FRAME_HEIGHT_FB = new InOutArray<AnalogOutput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        FRAME_HEIGHT_FB[i+1] = new AnalogOutput( FRAME_HEIGHT_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( FRAME_HEIGHT_FB__AnalogSerialOutput__ + i, FRAME_HEIGHT_FB[i+1] );
    }
    
    LOGO_WIDTH_FB = new InOutArray<AnalogOutput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        LOGO_WIDTH_FB[i+1] = new AnalogOutput( LOGO_WIDTH_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( LOGO_WIDTH_FB__AnalogSerialOutput__ + i, LOGO_WIDTH_FB[i+1] );
    }
    
    LOGO_HEIGHT_FB = new InOutArray<AnalogOutput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        LOGO_HEIGHT_FB[i+1] = new AnalogOutput( LOGO_HEIGHT_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( LOGO_HEIGHT_FB__AnalogSerialOutput__ + i, LOGO_HEIGHT_FB[i+1] );
    }
    
    MESSAGE_TXT = new InOutArray<StringOutput>( 1, this );
    for( uint i = 0; i < 1; i++ )
    {
        MESSAGE_TXT[i+1] = new StringOutput( MESSAGE_TXT__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( MESSAGE_TXT__AnalogSerialOutput__ + i, MESSAGE_TXT[i+1] );
    }
    
    TO_MIDRA = new InOutArray<StringOutput>( 1, this );
    for( uint i = 0; i < 1; i++ )
    {
        TO_MIDRA[i+1] = new StringOutput( TO_MIDRA__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( TO_MIDRA__AnalogSerialOutput__ + i, TO_MIDRA[i+1] );
    }
    
    FROM_MIDRA = new InOutArray<BufferInput>( 1, this );
    for( uint i = 0; i < 1; i++ )
    {
        // One buffer input with room for 5000 characters; its base number is passed in the same
        // way as for the button arrays.
        FROM_MIDRA[i+1] = new BufferInput( FROM_MIDRA__AnalogSerialInput__ + i, FROM_MIDRA__AnalogSerialInput__, 5000, this );
        m_StringInputList.Add( FROM_MIDRA__AnalogSerialInput__ + i, FROM_MIDRA[i+1] );
    }
    
    
    // All elements of a button array share one handler, which tells them apart with
    // GetLastModifiedArrayIndex.
    REFRESH_ALL.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESH_ALL_OnPush_0, false ) );
    for( uint i = 0; i < 8; i++ )
        CHECK_FRAME_INFOS_PB[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( CHECK_FRAME_INFOS_PB_OnPush_1, false ) );
    for( uint i = 0; i < 8; i++ )
        CHECK_LOGO_INFOS_PB[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( CHECK_LOGO_INFOS_PB_OnPush_2, false ) );
    for( uint i = 0; i < 1; i++ )
        FROM_MIDRA[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( FROM_MIDRA_OnChange_3, false ) );
    // Fills the NVRAM structure's attribute list before the structure is handed to the base class
    // below.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

/// <summary>
/// Left empty; all setup is done in LogosSplusInitialize.
/// </summary>
public override void LogosSimplSharpInitialize()
{
    
    
}

/// <summary>
/// Passes the instance name, reference ID and string encoding straight to SplusObject; the signals
/// are created later in LogosSplusInitialize.
/// </summary>
public UserModuleClass_MIDRA_FRAME_LOGO_V1_11 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}




/// <summary>
/// Non-volatile structure for this module; it declares no fields of its own.
/// </summary>
[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
    
}

}

}
