/*
 * Drives an external device over a text link: push inputs write short ASCII commands to TO_MIDRA,
 * and replies gathered in the FROM_MIDRA buffer are cut at CR/LF and parsed into digital, analog
 * and string feedback outputs. A REFRESH_ALL push sends a fixed run of status and capability
 * queries spaced by delays. MODULE_READY becomes 1 only when that run ends, and it unlocks the
 * mode, take, quick-frame, freeze and ping commands. TRAITE_RX does all reply parsing. The
 * TRAITE_BUFFER_IN_PROGRESS flag keeps one drain of the buffer running at a time, and only
 * TRAITE_RX uses the scratch strings and DATA fields.
 */
using System;
using Crestron;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_MIDRA_GENERAL_V1_11
{
    /// <summary>
    /// LogosSplusInitialize creates and wires every signal and handler. The event handlers below
    /// all read and write the same instance fields, so a reply parsed in TRAITE_RX can change what
    /// a later push handler sends. For example, CMD_SET_VER and QUICK_FRAME_ALL_FB both steer later
    /// commands.
    /// </summary>
    public class UserModuleClass_MIDRA_GENERAL_V1_11 : SplusObject
    {
        /// <summary>
        /// The field is static, so every instance of this class in the program shares one lock
        /// object.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Digital input indexes, numbered 0 to 10 in declaration order. In LogosSplusInitialize
        /// each value both builds its DigitalInput and keys it in m_DigitalInputList, so each value
        /// names exactly one input.
        /// </summary>
        const uint REFRESH_ALL__DigitalInput__ = 0;
        const uint PING__DigitalInput__ = 1;
        const uint SHUTDOWN_PB__DigitalInput__ = 2;
        const uint WAKE_UP_PB__DigitalInput__ = 3;
        const uint VIDEO_MODE_MIXER_PB__DigitalInput__ = 4;
        const uint VIDEO_MODE_MATRIX_PB__DigitalInput__ = 5;
        const uint VIDEO_MODE_QUAD_PB__DigitalInput__ = 6;
        const uint TAKE_ALL_PB__DigitalInput__ = 7;
        const uint TAKE_AVAILABLE_FB__DigitalInput__ = 8;
        const uint QUICK_FRAME_ALL_PB__DigitalInput__ = 9;
        const uint FREEZE_ALL_PB__DigitalInput__ = 10;
        /// <summary>
        /// The single serial input takes index 0 in its own index space, apart from the digital
        /// inputs, and is registered in m_StringInputList.
        /// </summary>
        const uint FROM_MIDRA__AnalogSerialInput__ = 0;
        /// <summary>
        /// Digital output indexes. Each single output takes one index, so 0 to 20 cover every
        /// output up to FRAME_ONLY_AVAILABLE_FB.
        /// </summary>
        const uint REFRESH_IN_PROGRESS_FB__DigitalOutput__ = 0;
        const uint NEXT_MODULE_REFRESH_OS__DigitalOutput__ = 1;
        const uint DEVICE_STANDBY_FB__DigitalOutput__ = 2;
        const uint DEVICE_READY_FB__DigitalOutput__ = 3;
        const uint TAKE_ALL_FB__DigitalOutput__ = 4;
        const uint QUICK_FRAME_ALL_FB__DigitalOutput__ = 5;
        const uint FREEZE_ALL_FB__DigitalOutput__ = 6;
        const uint MIXER_MODE_AVAILABLE_FB__DigitalOutput__ = 7;
        const uint MATRIX_MODE_AVAILABLE_FB__DigitalOutput__ = 8;
        const uint MATRIX_MODE_TYPE_BASIC_FB__DigitalOutput__ = 9;
        const uint MATRIX_MODE_TYPE_MEDIUM_FB__DigitalOutput__ = 10;
        const uint MATRIX_MODE_TYPE_COMPLEX_FB__DigitalOutput__ = 11;
        const uint QUAD_MODE_AVAILABLE_FB__DigitalOutput__ = 12;
        const uint ESB_MODE_AVAILABLE_FB__DigitalOutput__ = 13;
        const uint MULTI_ESB_MODE_AVAILABLE_FB__DigitalOutput__ = 14;
        const uint MOSAIC_DISPLAY_AVAILABLE_FB__DigitalOutput__ = 15;
        const uint OSD_AVAILABLE_FB__DigitalOutput__ = 16;
        const uint VIDEO_OUT_AVAILABLE_FB__DigitalOutput__ = 17;
        const uint LAYER_FLIP_AVAILABLE_FB__DigitalOutput__ = 18;
        const uint BACKGROUND_RESIZE_AVAILABLE_FB__DigitalOutput__ = 19;
        const uint FRAME_ONLY_AVAILABLE_FB__DigitalOutput__ = 20;
        /// <summary>
        /// An array output takes one index per element, starting at its constant, so each later
        /// constant is the previous one plus that array's size. The mixer layer array holds 8
        /// elements at 21 to 28, which is why the matrix layer array starts at 29. The four
        /// 8-element layer arrays end at 52.
        /// </summary>
        const uint MIXER_MODE_LAYERS_AVAILABLE_FB__DigitalOutput__ = 21;
        const uint MATRIX_MODE_LAYERS_AVAILABLE_FB__DigitalOutput__ = 29;
        const uint QUAD_MODE_LAYERS_AVAILABLE_FB__DigitalOutput__ = 37;
        const uint SOFT_EDGE_MODE_LAYERS_AVAILABLE_FB__DigitalOutput__ = 45;
        /// <summary>
        /// The border style array has 5 elements at 53 to 57. After it, the eight transition arrays
        /// hold 7 elements each, so they start at 58, 65, 72, 79, 86, 93, 100 and 107.
        /// </summary>
        const uint BORDER_STYLE_AVAILABLE_FB__DigitalOutput__ = 53;
        const uint FRAME_TRANSITION_AVAILABLE_FB__DigitalOutput__ = 58;
        const uint PIP1_TRANSITION_AVAILABLE_FB__DigitalOutput__ = 65;
        const uint PIP2_TRANSITION_AVAILABLE_FB__DigitalOutput__ = 72;
        const uint PIP3_TRANSITION_AVAILABLE_FB__DigitalOutput__ = 79;
        const uint PIP4_TRANSITION_AVAILABLE_FB__DigitalOutput__ = 86;
        const uint LOGO1_TRANSITION_AVAILABLE_FB__DigitalOutput__ = 93;
        const uint LOGO2_TRANSITION_AVAILABLE_FB__DigitalOutput__ = 100;
        const uint AUDIO_TRANSITION_AVAILABLE_FB__DigitalOutput__ = 107;
        /// <summary>
        /// The three video mode arrays have one element each, at 114, 115 and 116, and the two HDCP
        /// warning elements take 117 and 118. Changing any array size means moving every later
        /// constant by the same amount, or the index blocks would overlap.
        /// </summary>
        const uint VIDEO_MODE_MIXER_FB__DigitalOutput__ = 114;
        const uint VIDEO_MODE_MATRIX_FB__DigitalOutput__ = 115;
        const uint VIDEO_MODE_QUAD_FB__DigitalOutput__ = 116;
        const uint OUTPUT_HDCP_WARNING_FB__DigitalOutput__ = 117;
        /// <summary>
        /// Analog and string outputs share one index sequence. The two analog outputs take 0 and 1,
        /// and the string outputs continue from 2 to 8; MESSAGE_TXT and TO_MIDRA are each a
        /// one-element array.
        /// </summary>
        const uint STANDBY_PROGRESSION__AnalogSerialOutput__ = 0;
        const uint CMD_SET_VER__AnalogSerialOutput__ = 1;
        const uint DEVICE_TYPE__DOLLAR____AnalogSerialOutput__ = 2;
        const uint CMD_SET_VER__DOLLAR____AnalogSerialOutput__ = 3;
        const uint UPDATER_VER__DOLLAR____AnalogSerialOutput__ = 4;
        const uint SERIAL_NUM__DOLLAR____AnalogSerialOutput__ = 5;
        const uint RESERVED2__DOLLAR____AnalogSerialOutput__ = 6;
        const uint MESSAGE_TXT__AnalogSerialOutput__ = 7;
        /// <summary>
        /// Every command leaves through element 1 of this output. Each UpdateValue call emits one
        /// command text, and this code adds no terminator to it.
        /// </summary>
        const uint TO_MIDRA__AnalogSerialOutput__ = 8;
        
        /// <summary>
        /// A rising edge runs the whole query sequence in REFRESH_ALL_OnPush_0.
        /// </summary>
        DigitalInput REFRESH_ALL;
        /// <summary>
        /// A rising edge sends one combined status query, but only after a refresh has completed.
        /// </summary>
        DigitalInput PING;
        /// <summary>
        /// The shutdown and wake-up pushes send their standby request whether or not a refresh has
        /// completed.
        /// </summary>
        DigitalInput SHUTDOWN_PB;
        DigitalInput WAKE_UP_PB;
        DigitalInput VIDEO_MODE_MIXER_PB;
        DigitalInput VIDEO_MODE_MATRIX_PB;
        DigitalInput VIDEO_MODE_QUAD_PB;
        DigitalInput TAKE_ALL_PB;
        /// <summary>
        /// Read only as a level inside TAKE_ALL_PB_OnPush_6. It has no handler, so a change on it
        /// sends nothing by itself.
        /// </summary>
        DigitalInput TAKE_AVAILABLE_FB;
        DigitalInput QUICK_FRAME_ALL_PB;
        DigitalInput FREEZE_ALL_PB;
        /// <summary>
        /// One-element buffer input with a 5000-character capacity. Replies build up here across
        /// serial changes until TRAITE_RX removes them one CR/LF-terminated line at a time.
        /// </summary>
        InOutArray<BufferInput> FROM_MIDRA;
        /// <summary>
        /// High from the first step of a refresh until one second after NEXT_MODULE_REFRESH_OS is
        /// pulsed.
        /// </summary>
        DigitalOutput REFRESH_IN_PROGRESS_FB;
        /// <summary>
        /// Pulsed for 10 ms near the end of a refresh, after the last query and a further 200 ms
        /// wait.
        /// </summary>
        DigitalOutput NEXT_MODULE_REFRESH_OS;
        /// <summary>
        /// Set from the number after SBsta in a reply. The shutdown and wake-up handlers query it
        /// twice after each request.
        /// </summary>
        DigitalOutput DEVICE_STANDBY_FB;
        /// <summary>
        /// Set from the number after the first * in a reply line that matched no earlier marker.
        /// </summary>
        DigitalOutput DEVICE_READY_FB;
        /// <summary>
        /// These three follow the GCtal, CTqfl and GCfra replies. The quick-frame and freeze push
        /// handlers read the last two to choose between sending 1 or 0, so each push toggles from
        /// the last reported state.
        /// </summary>
        DigitalOutput TAKE_ALL_FB;
        DigitalOutput QUICK_FRAME_ALL_FB;
        DigitalOutput FREEZE_ALL_FB;
        /// <summary>
        /// Each capability output from here to FRAME_ONLY_AVAILABLE_FB gets the number that follows
        /// its own DF marker in a reply; for this one the marker is DFmix.
        /// </summary>
        DigitalOutput MIXER_MODE_AVAILABLE_FB;
        DigitalOutput MATRIX_MODE_AVAILABLE_FB;
        /// <summary>
        /// The DFmmt reply drives these three matrix type outputs together, with at most one of
        /// them high.
        /// </summary>
        DigitalOutput MATRIX_MODE_TYPE_BASIC_FB;
        DigitalOutput MATRIX_MODE_TYPE_MEDIUM_FB;
        DigitalOutput MATRIX_MODE_TYPE_COMPLEX_FB;
        DigitalOutput QUAD_MODE_AVAILABLE_FB;
        DigitalOutput ESB_MODE_AVAILABLE_FB;
        DigitalOutput MULTI_ESB_MODE_AVAILABLE_FB;
        DigitalOutput MOSAIC_DISPLAY_AVAILABLE_FB;
        DigitalOutput OSD_AVAILABLE_FB;
        DigitalOutput VIDEO_OUT_AVAILABLE_FB;
        DigitalOutput LAYER_FLIP_AVAILABLE_FB;
        DigitalOutput BACKGROUND_RESIZE_AVAILABLE_FB;
        DigitalOutput FRAME_ONLY_AVAILABLE_FB;
        /// <summary>
        /// Layer arrays of 8 elements each. A DFlay reply picks the array by its first digit and
        /// the element by its second digit plus 1, so layer digits 0 to 7 fill elements 1 to 8.
        /// </summary>
        InOutArray<DigitalOutput> MIXER_MODE_LAYERS_AVAILABLE_FB;
        InOutArray<DigitalOutput> MATRIX_MODE_LAYERS_AVAILABLE_FB;
        InOutArray<DigitalOutput> QUAD_MODE_LAYERS_AVAILABLE_FB;
        InOutArray<DigitalOutput> SOFT_EDGE_MODE_LAYERS_AVAILABLE_FB;
        /// <summary>
        /// Five elements, filled by DFbda replies. The first digit plus 1 selects the element, so
        /// digits 0 to 4 map to elements 1 to 5.
        /// </summary>
        InOutArray<DigitalOutput> BORDER_STYLE_AVAILABLE_FB;
        /// <summary>
        /// Each of the eight transition arrays has seven elements. A DFtra reply picks the array by
        /// its second digit, 0 to 7, and the element by its first digit plus 1.
        /// </summary>
        InOutArray<DigitalOutput> FRAME_TRANSITION_AVAILABLE_FB;
        InOutArray<DigitalOutput> PIP1_TRANSITION_AVAILABLE_FB;
        InOutArray<DigitalOutput> PIP2_TRANSITION_AVAILABLE_FB;
        InOutArray<DigitalOutput> PIP3_TRANSITION_AVAILABLE_FB;
        InOutArray<DigitalOutput> PIP4_TRANSITION_AVAILABLE_FB;
        InOutArray<DigitalOutput> LOGO1_TRANSITION_AVAILABLE_FB;
        InOutArray<DigitalOutput> LOGO2_TRANSITION_AVAILABLE_FB;
        InOutArray<DigitalOutput> AUDIO_TRANSITION_AVAILABLE_FB;
        /// <summary>
        /// One-element arrays, addressed only at index 1. The SGswm reply clears all three and then
        /// raises the one its digit names.
        /// </summary>
        InOutArray<DigitalOutput> VIDEO_MODE_MIXER_FB;
        InOutArray<DigitalOutput> VIDEO_MODE_MATRIX_FB;
        InOutArray<DigitalOutput> VIDEO_MODE_QUAD_FB;
        /// <summary>
        /// Two elements, one for each output queried with 0,OUhwa and 1,OUhwa. The reply's first
        /// digit plus 1 picks the element.
        /// </summary>
        InOutArray<DigitalOutput> OUTPUT_HDCP_WARNING_FB;
        /// <summary>
        /// Set from the number after SBprg in a reply.
        /// </summary>
        AnalogOutput STANDBY_PROGRESSION;
        /// <summary>
        /// Numeric command set version, taken from the VEvar reply. The take, quick-frame and
        /// freeze handlers require it to be above 1, so a value of 0 or 1 makes them refuse and
        /// write a firmware message instead.
        /// </summary>
        AnalogOutput CMD_SET_VER;
        /// <summary>
        /// Model name looked up from the numeric code in a DEV reply. An unlisted code leaves the
        /// previous text in place.
        /// </summary>
        StringOutput DEVICE_TYPE__DOLLAR__;
        /// <summary>
        /// The VEvar digits as text, alongside the numeric CMD_SET_VER.
        /// </summary>
        StringOutput CMD_SET_VER__DOLLAR__;
        /// <summary>
        /// Updater version text built from the VEupd reply: a Release or Beta label followed by
        /// three dotted numbers.
        /// </summary>
        StringOutput UPDATER_VER__DOLLAR__;
        /// <summary>
        /// Serial number text from the DIdsn reply. It reads Unknown when the reply contains the
        /// digit run tested in TRAITE_RX.
        /// </summary>
        StringOutput SERIAL_NUM__DOLLAR__;
        StringOutput RESERVED2__DOLLAR__;
        /// <summary>
        /// Status text for the user: the start and end of a refresh, and why a push handler refused
        /// to send.
        /// </summary>
        InOutArray<StringOutput> MESSAGE_TXT;
        InOutArray<StringOutput> TO_MIDRA;
        /// <summary>
        /// Becomes 1 only after REFRESH_ALL_OnPush_0 has run to its end, and that handler clears it
        /// at its start. The mode, take, quick-frame, freeze and ping handlers send nothing while
        /// it is 0.
        /// </summary>
        ushort MODULE_READY = 0;
        /// <summary>
        /// Loop counter shared by every query loop in REFRESH_ALL_OnPush_0. Each loop resets it to
        /// its own start value.
        /// </summary>
        ushort REFRESH_ALL_COUNT = 0;
        CrestronString REFRESH_DATA_TO_SEND;
        /// <summary>
        /// 1 while TRAITE_RX is draining the buffer. FROM_MIDRA_OnChange_10 calls TRAITE_RX only
        /// when it is 0, so serial changes that arrive mid-drain do not start a second parse.
        /// </summary>
        ushort TRAITE_BUFFER_IN_PROGRESS = 0;
        /// <summary>
        /// Decoded digits of the current reply. Their roles differ by marker, as each branch of
        /// TRAITE_RX traces.
        /// </summary>
        ushort DATA1 = 0;
        ushort DATA2 = 0;
        ushort DATA3 = 0;
        /// <summary>
        /// The reply line being parsed, CR/LF included. It is declared with a 50-character
        /// capacity.
        /// </summary>
        CrestronString STRING_TO_PARSE;
        /// <summary>
        /// Catches the text each Remove returns. For VEvar, DIdsn and VEupd replies it ends up
        /// holding the digits that are reported.
        /// </summary>
        CrestronString TRASH;
        ushort GET_LABEL_COUNT = 0;
        CrestronString [] MEM_DEVICE_NAME;
        CrestronString LEFT_PART_NAME;
        CrestronString RIGHT_PART_NAME;
        /// <summary>
        /// The VEupd digits as a 32-bit number. Values above 2147483648 are labelled Beta; the two
        /// bytes of the high word and the low word give the three version parts.
        /// </summary>
        uint UPDATER_VER_WORD = 0;
        /// <summary>
        /// High and low 16-bit halves of UPDATER_VER_WORD, split out for formatting.
        /// </summary>
        ushort UPDATER_VER_HIGH = 0;
        ushort UPDATER_VER_LOW = 0;
        /// <summary>
        /// Counts digit positions from the right while UPDATER_VER_WORD is built.
        /// </summary>
        ushort TRAITE_RX_COUNT = 0;
        /// <summary>
        /// Place value of the current digit: 1, then 10, 100 and so on.
        /// </summary>
        uint PUISSANCE = 0;
        
        
        /// <summary>
        /// Has no members, but LogosSplusInitialize still creates one and assigns it to NVRAM.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ){}
            
            
        }
        
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Wraps CEvent so that its results come back as 1 or 0 instead of bool.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() {}
            public void Close() { base.Close(); }
            public int Reset() { return base.Reset() ? 1 : 0; }
            public int Set() { return base.Set() ? 1 : 0; }
            public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        }
        
        /// <summary>
        /// Wraps CMutex in the same way, turning the wait result into 1 or 0.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
        
        /// <summary>
        /// Parses every complete reply line in the buffer. Each line is tested against the markers
        /// in a fixed order, and only the first match is handled. Find searches the whole line, so
        /// that order decides which branch wins when a line holds more than one marker. Each branch
        /// removes the text up to and including its marker, then reads the values that follow it.
        /// </summary>
        private void TRAITE_RX (  SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 160;
            // Raised before the loop so that serial changes arriving during parsing see the flag
            // and leave the buffer to this loop.
            TRAITE_BUFFER_IN_PROGRESS = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 161;
            // Runs while a complete CR/LF-terminated reply is in the buffer; a partial one stays
            // there until a later change completes it.
            while ( Functions.TestForTrue  ( ( Functions.Find( "\u000D\u000A" , FROM_MIDRA[ 1 ] ) ) ) ) 
                { 
                __context__.SourceCodeLine = 164;
                // Remove takes everything up to and including the first CR/LF out of the buffer
                // and returns it. STRING_TO_PARSE therefore ends with the CR/LF, and the branches
                // below strip it by keeping all but the last two characters.
                STRING_TO_PARSE  .UpdateValue ( Functions.Remove ( "\u000D\u000A"  , FROM_MIDRA [ 1 ] )  ) ; 
                __context__.SourceCodeLine = 167;
                // DEV is tested first, so it wins over any other marker on the same line.
                if ( Functions.TestForTrue  ( ( Functions.Find( "DEV" , STRING_TO_PARSE ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 169;
                    // Dropping everything through DEV leaves the code at the start. DEV258
                    // followed by CR/LF becomes 258 plus CR/LF, and Atoi then gives 258.
                    TRASH  .UpdateValue ( Functions.Remove ( "DEV" , STRING_TO_PARSE )  ) ; 
                    __context__.SourceCodeLine = 170;
                    // Atoi yields an int that is compared against the table below. The local
                    // exists only within this branch.
                    int DEVICE_CODE = Functions.Atoi( STRING_TO_PARSE ) ; 
                    
                    // Maps device codes 257 to 262 and 281 to 286 to model name strings. Any other
                    // code sets nothing, and DEVICE_TYPE__DOLLAR__ keeps its previous text.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEVICE_CODE == 257 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 172;
                        DEVICE_TYPE__DOLLAR__  .UpdateValue ( "Eikos2"  ) ; 
                        }
                    
                    else 
                        { 
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEVICE_CODE == 258 ))  ) ) 
                            {
                            __context__.SourceCodeLine = 173;
                            DEVICE_TYPE__DOLLAR__  .UpdateValue ( "Saphyr"  ) ; 
                            }
                        
                        else 
                            { 
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEVICE_CODE == 259 ))  ) ) 
                                {
                                __context__.SourceCodeLine = 174;
                                DEVICE_TYPE__DOLLAR__  .UpdateValue ( "Pulse2"  ) ; 
                                }
                            
                            else 
                                { 
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEVICE_CODE == 260 ))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 175;
                                    DEVICE_TYPE__DOLLAR__  .UpdateValue ( "SmartMatriX2"  ) ; 
                                    }
                                
                                else 
                                    { 
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEVICE_CODE == 261 ))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 176;
                                        DEVICE_TYPE__DOLLAR__  .UpdateValue ( "QuickMatriX"  ) ; 
                                        }
                                    
                                    else 
                                        { 
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEVICE_CODE == 262 ))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 177;
                                            DEVICE_TYPE__DOLLAR__  .UpdateValue ( "QuickVu"  ) ; 
                                            }
                                        
                                        else 
                                            { 
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEVICE_CODE == 281 ))  ) ) 
                                                {
                                                __context__.SourceCodeLine = 178;
                                                DEVICE_TYPE__DOLLAR__  .UpdateValue ( "Eikos2 HDBT"  ) ; 
                                                }
                                            
                                            else 
                                                { 
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEVICE_CODE == 282 ))  ) ) 
                                                    {
                                                    __context__.SourceCodeLine = 179;
                                                    DEVICE_TYPE__DOLLAR__  .UpdateValue ( "Saphyr HDBT"  ) ; 
                                                    }
                                                
                                                else 
                                                    { 
                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEVICE_CODE == 283 ))  ) ) 
                                                        {
                                                        __context__.SourceCodeLine = 180;
                                                        DEVICE_TYPE__DOLLAR__  .UpdateValue ( "Pulse2 HDBT"  ) ; 
                                                        }
                                                    
                                                    else 
                                                        { 
                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEVICE_CODE == 284 ))  ) ) 
                                                            {
                                                            __context__.SourceCodeLine = 181;
                                                            DEVICE_TYPE__DOLLAR__  .UpdateValue ( "SmartMatriX2 HDBT"  ) ; 
                                                            }
                                                        
                                                        else 
                                                            { 
                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEVICE_CODE == 285 ))  ) ) 
                                                                {
                                                                __context__.SourceCodeLine = 182;
                                                                DEVICE_TYPE__DOLLAR__  .UpdateValue ( "QuickMatriX HDBT"  ) ; 
                                                                }
                                                            
                                                            else 
                                                                { 
                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEVICE_CODE == 286 ))  ) ) 
                                                                    {
                                                                    __context__.SourceCodeLine = 183;
                                                                    DEVICE_TYPE__DOLLAR__  .UpdateValue ( "QuickVu HDBT"  ) ; 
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
                
                else 
                    { 
                    __context__.SourceCodeLine = 186;
                    // VEvar reply: the command set version number.
                    if ( Functions.TestForTrue  ( ( Functions.Find( "VEvar" , STRING_TO_PARSE ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 188;
                        // Drops everything through VEvar. For VEvar3 followed by CR/LF, the
                        // remainder is 3 plus CR/LF.
                        TRASH  .UpdateValue ( Functions.Remove ( "VEvar" , STRING_TO_PARSE )  ) ; 
                        __context__.SourceCodeLine = 189;
                        // Remove with a count takes that many leading characters and returns them,
                        // so keeping all but two drops the trailing CR/LF. For the remainder 3
                        // plus CR/LF (length 3), Remove(1) returns 3, and STRING_TO_PARSE keeps
                        // only the CR/LF.
                        TRASH  .UpdateValue ( Functions.Remove ( ( Functions.Length( STRING_TO_PARSE ) - 2 ) , STRING_TO_PARSE )  ) ; 
                        __context__.SourceCodeLine = 190;
                        // The string output gets the digits exactly as received, without the
                        // CR/LF.
                        CMD_SET_VER__DOLLAR__  .UpdateValue ( TRASH  ) ; 
                        __context__.SourceCodeLine = 191;
                        // The same digits as a number. The push handlers compare this value with 1
                        // before sending take, quick-frame or freeze commands.
                        CMD_SET_VER  .Value = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 193;
                        // DIdsn reply: the serial number, trimmed of its CR/LF the same way as
                        // VEvar.
                        if ( Functions.TestForTrue  ( ( Functions.Find( "DIdsn" , STRING_TO_PARSE ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 195;
                            // Drops everything through DIdsn. The next Remove keeps the digits and
                            // leaves the CR/LF behind.
                            TRASH  .UpdateValue ( Functions.Remove ( "DIdsn" , STRING_TO_PARSE )  ) ; 
                            __context__.SourceCodeLine = 197;
                            // For DIdsn12345 followed by CR/LF, the remainder has length 7, so
                            // Remove(5) puts 12345 into TRASH.
                            TRASH  .UpdateValue ( Functions.Remove ( ( Functions.Length( STRING_TO_PARSE ) - 2 ) , STRING_TO_PARSE )  ) ; 
                            __context__.SourceCodeLine = 199;
                            // A serial text that contains this digit run anywhere is reported as
                            // Unknown. Any other text passes through unchanged.
                            if ( Functions.TestForTrue  ( ( Functions.Find( "4294967295" , TRASH ))  ) ) 
                                {
                                __context__.SourceCodeLine = 200;
                                SERIAL_NUM__DOLLAR__  .UpdateValue ( "Unknown"  ) ; 
                                }
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 202;
                                // Passes the digits through as text, with no check on their length
                                // or content.
                                SERIAL_NUM__DOLLAR__  .UpdateValue ( TRASH  ) ; 
                                } 
                            
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 205;
                            // VEupd reply: a decimal number that packs the updater version, turned
                            // into text below.
                            if ( Functions.TestForTrue  ( ( Functions.Find( "VEupd" , STRING_TO_PARSE ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 207;
                                // Same trimming as VEvar: TRASH ends up holding only the digit
                                // characters.
                                TRASH  .UpdateValue ( Functions.Remove ( "VEupd" , STRING_TO_PARSE )  ) ; 
                                __context__.SourceCodeLine = 208;
                                TRASH  .UpdateValue ( Functions.Remove ( ( Functions.Length( STRING_TO_PARSE ) - 2 ) , STRING_TO_PARSE )  ) ; 
                                __context__.SourceCodeLine = 211;
                                // Both accumulators are fields, so they are reset for each reply.
                                // If TRASH is empty, the word stays 0 and the text becomes Release
                                // 0.0.0.
                                UPDATER_VER_WORD = (uint) ( 0 ) ; 
                                __context__.SourceCodeLine = 212;
                                PUISSANCE = (uint) ( 1 ) ; 
                                __context__.SourceCodeLine = 213;
                                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                                // The loop bounds come from the digit count. With zero digits, the
                                // start value 1 exceeds the end value 0 and the body never runs.
                                ushort __FN_FOREND_VAL__1 = (ushort)Functions.Length( TRASH ); 
                                int __FN_FORSTEP_VAL__1 = (int)1; 
                                for ( TRAITE_RX_COUNT  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (TRAITE_RX_COUNT >= __FN_FORSTART_VAL__1) && (TRAITE_RX_COUNT <= __FN_FOREND_VAL__1) ) : ( (TRAITE_RX_COUNT <= __FN_FORSTART_VAL__1) && (TRAITE_RX_COUNT >= __FN_FOREND_VAL__1) ) ; TRAITE_RX_COUNT  += (ushort)(__FN_FORSTEP_VAL__1)) 
                                    { 
                                    __context__.SourceCodeLine = 215;
                                    // Walks the digits from right to left, multiplying each by its
                                    // place value, and subtracting 48 turns an ASCII digit into
                                    // its value. For 123: position 3 gives 3 times 1, position 2
                                    // gives 2 times 10, and position 1 gives 1 times 100, for a
                                    // total of 123.
                                    UPDATER_VER_WORD = (uint) ( (UPDATER_VER_WORD + ((Byte( TRASH , (int)((Functions.Length( TRASH ) - TRAITE_RX_COUNT) + 1) ) - 48) * PUISSANCE)) ) ; 
                                    __context__.SourceCodeLine = 216;
                                    // The place value grows tenfold per digit, so the nth digit
                                    // from the right counts 10 to the power n-1.
                                    PUISSANCE = (uint) ( (PUISSANCE * 10) ) ; 
                                    __context__.SourceCodeLine = 213;
                                    } 
                                
                                __context__.SourceCodeLine = 219;
                                // Values strictly above 2147483648 are labelled Beta, and that
                                // amount is removed before the version parts are split out.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( UPDATER_VER_WORD > 2147483648L ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 221;
                                    // Subtracting 2147483648 clears the top bit and leaves the
                                    // version fields below it.
                                    UPDATER_VER_WORD = (uint) ( (UPDATER_VER_WORD - 2147483648L) ) ; 
                                    __context__.SourceCodeLine = 222;
                                    // HighWord and LowWord return the upper and lower 16 bits. The
                                    // upper half is then split into its high and low bytes for the
                                    // first two version parts.
                                    UPDATER_VER_HIGH = (ushort) ( Functions.HighWord( (UPDATER_VER_WORD) ) ) ; 
                                    __context__.SourceCodeLine = 223;
                                    UPDATER_VER_LOW = (ushort) ( Functions.LowWord( (UPDATER_VER_WORD) ) ) ; 
                                    __context__.SourceCodeLine = 224;
                                    // Beta example: 2164391939 minus 2147483648 is 16908291. Its
                                    // high word 0x0102 gives 1 and 2, its low word gives 3, and
                                    // the text becomes Beta 1.2.3.
                                    UPDATER_VER__DOLLAR__  .UpdateValue ( "Beta " + Functions.ItoA( (int)( ((UPDATER_VER_HIGH & 65280) >> 8) ) ) + "." + Functions.ItoA( (int)( (UPDATER_VER_HIGH & 255) ) ) + "." + Functions.ItoA( (int)( UPDATER_VER_LOW ) )  ) ; 
                                    } 
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 228;
                                    // A Release value is split with no subtraction.
                                    UPDATER_VER_HIGH = (ushort) ( Functions.HighWord( (UPDATER_VER_WORD) ) ) ; 
                                    __context__.SourceCodeLine = 229;
                                    UPDATER_VER_LOW = (ushort) ( Functions.LowWord( (UPDATER_VER_WORD) ) ) ; 
                                    __context__.SourceCodeLine = 230;
                                    // Release example: 16908291 has high word 0x0102 and low word
                                    // 3, giving Release 1.2.3.
                                    UPDATER_VER__DOLLAR__  .UpdateValue ( "Release " + Functions.ItoA( (int)( ((UPDATER_VER_HIGH & 65280) >> 8) ) ) + "." + Functions.ItoA( (int)( (UPDATER_VER_HIGH & 255) ) ) + "." + Functions.ItoA( (int)( UPDATER_VER_LOW ) )  ) ; 
                                    } 
                                
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 233;
                                // DFmix and the following DF capability branches, up to DFfro,
                                // share one pattern. Each drops the text through its marker, then
                                // writes the number Atoi reads from the rest, so DFmix1 gives 1.
                                if ( Functions.TestForTrue  ( ( Functions.Find( "DFmix" , STRING_TO_PARSE ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 235;
                                    // Everything through DFmix is dropped so that Atoi starts at
                                    // the value.
                                    TRASH  .UpdateValue ( Functions.Remove ( "DFmix" , STRING_TO_PARSE )  ) ; 
                                    __context__.SourceCodeLine = 236;
                                    MIXER_MODE_AVAILABLE_FB.Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                    } 
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 238;
                                    if ( Functions.TestForTrue  ( ( Functions.Find( "DFmat" , STRING_TO_PARSE ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 240;
                                        TRASH  .UpdateValue ( Functions.Remove ( "DFmat" , STRING_TO_PARSE )  ) ; 
                                        __context__.SourceCodeLine = 241;
                                        MATRIX_MODE_AVAILABLE_FB.Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                        } 
                                    
                                    else 
                                        { 
                                        __context__.SourceCodeLine = 243;
                                        if ( Functions.TestForTrue  ( ( Functions.Find( "DFqua" , STRING_TO_PARSE ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 245;
                                            TRASH  .UpdateValue ( Functions.Remove ( "DFqua" , STRING_TO_PARSE )  ) ; 
                                            __context__.SourceCodeLine = 246;
                                            QUAD_MODE_AVAILABLE_FB.Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                            } 
                                        
                                        else 
                                            { 
                                            __context__.SourceCodeLine = 248;
                                            if ( Functions.TestForTrue  ( ( Functions.Find( "DFseb" , STRING_TO_PARSE ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 250;
                                                TRASH  .UpdateValue ( Functions.Remove ( "DFseb" , STRING_TO_PARSE )  ) ; 
                                                __context__.SourceCodeLine = 251;
                                                ESB_MODE_AVAILABLE_FB.Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                                } 
                                            
                                            else 
                                                { 
                                                __context__.SourceCodeLine = 253;
                                                if ( Functions.TestForTrue  ( ( Functions.Find( "DFmeb" , STRING_TO_PARSE ))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 255;
                                                    TRASH  .UpdateValue ( Functions.Remove ( "DFmeb" , STRING_TO_PARSE )  ) ; 
                                                    __context__.SourceCodeLine = 256;
                                                    MULTI_ESB_MODE_AVAILABLE_FB.Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                                    } 
                                                
                                                else 
                                                    { 
                                                    __context__.SourceCodeLine = 258;
                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "DFmos" , STRING_TO_PARSE ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 260;
                                                        TRASH  .UpdateValue ( Functions.Remove ( "DFmos" , STRING_TO_PARSE )  ) ; 
                                                        __context__.SourceCodeLine = 261;
                                                        MOSAIC_DISPLAY_AVAILABLE_FB.Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                                        } 
                                                    
                                                    else 
                                                        { 
                                                        __context__.SourceCodeLine = 263;
                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "DFosd" , STRING_TO_PARSE ))  ) ) 
                                                            { 
                                                            __context__.SourceCodeLine = 265;
                                                            TRASH  .UpdateValue ( Functions.Remove ( "DFosd" , STRING_TO_PARSE )  ) ; 
                                                            __context__.SourceCodeLine = 266;
                                                            OSD_AVAILABLE_FB.Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                                            } 
                                                        
                                                        else 
                                                            { 
                                                            __context__.SourceCodeLine = 268;
                                                            if ( Functions.TestForTrue  ( ( Functions.Find( "DFvdo" , STRING_TO_PARSE ))  ) ) 
                                                                { 
                                                                __context__.SourceCodeLine = 270;
                                                                TRASH  .UpdateValue ( Functions.Remove ( "DFvdo" , STRING_TO_PARSE )  ) ; 
                                                                __context__.SourceCodeLine = 271;
                                                                VIDEO_OUT_AVAILABLE_FB.Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                                                } 
                                                            
                                                            else 
                                                                { 
                                                                __context__.SourceCodeLine = 273;
                                                                if ( Functions.TestForTrue  ( ( Functions.Find( "DFflp" , STRING_TO_PARSE ))  ) ) 
                                                                    { 
                                                                    __context__.SourceCodeLine = 275;
                                                                    TRASH  .UpdateValue ( Functions.Remove ( "DFflp" , STRING_TO_PARSE )  ) ; 
                                                                    __context__.SourceCodeLine = 276;
                                                                    LAYER_FLIP_AVAILABLE_FB.Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                                                    } 
                                                                
                                                                else 
                                                                    { 
                                                                    __context__.SourceCodeLine = 278;
                                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "DFsiz" , STRING_TO_PARSE ))  ) ) 
                                                                        { 
                                                                        __context__.SourceCodeLine = 280;
                                                                        TRASH  .UpdateValue ( Functions.Remove ( "DFsiz" , STRING_TO_PARSE )  ) ; 
                                                                        __context__.SourceCodeLine = 281;
                                                                        BACKGROUND_RESIZE_AVAILABLE_FB.Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                                                        } 
                                                                    
                                                                    else 
                                                                        { 
                                                                        __context__.SourceCodeLine = 283;
                                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "DFfro" , STRING_TO_PARSE ))  ) ) 
                                                                            { 
                                                                            __context__.SourceCodeLine = 285;
                                                                            TRASH  .UpdateValue ( Functions.Remove ( "DFfro" , STRING_TO_PARSE )  ) ; 
                                                                            __context__.SourceCodeLine = 286;
                                                                            FRAME_ONLY_AVAILABLE_FB.Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                                                            } 
                                                                        
                                                                        else 
                                                                            { 
                                                                            __context__.SourceCodeLine = 288;
                                                                            // DFbda reply: digits at positions 1 and 3 of the
                                                                            // remainder, with a separator between them. DFbda2,1
                                                                            // leaves 2,1, so DATA1 is 2 plus 1, that is 3, and
                                                                            // DATA2 is 1. Element 3 of BORDER_STYLE_AVAILABLE_FB
                                                                            // is then set to 1.
                                                                            if ( Functions.TestForTrue  ( ( Functions.Find( "DFbda" , STRING_TO_PARSE ))  ) ) 
                                                                                { 
                                                                                __context__.SourceCodeLine = 290;
                                                                                TRASH  .UpdateValue ( Functions.Remove ( "DFbda" , STRING_TO_PARSE )  ) ; 
                                                                                __context__.SourceCodeLine = 291;
                                                                                // The border style index is the first digit plus 1,
                                                                                // so the 0-based digit addresses the 1-based array.
                                                                                DATA1 = (ushort) ( ((Byte( STRING_TO_PARSE , (int)( 1 ) ) - 48) + 1) ) ; 
                                                                                __context__.SourceCodeLine = 292;
                                                                                // The value digit. 48 is the ASCII code of 0, so '1'
                                                                                // (49) gives 1.
                                                                                DATA2 = (ushort) ( (Byte( STRING_TO_PARSE , (int)( 3 ) ) - 48) ) ; 
                                                                                __context__.SourceCodeLine = 293;
                                                                                BORDER_STYLE_AVAILABLE_FB[ DATA1 ].Value = (ushort) ( DATA2 ) ; 
                                                                                } 
                                                                            
                                                                            else 
                                                                                { 
                                                                                __context__.SourceCodeLine = 295;
                                                                                // DFlay reply: group, layer and value digits at
                                                                                // positions 1, 3 and 5. DFlay1,3,1 gives DATA1 1,
                                                                                // DATA2 3 plus 1 = 4, and DATA3 1, so element 4 of
                                                                                // the matrix layer array is set to 1.
                                                                                if ( Functions.TestForTrue  ( ( Functions.Find( "DFlay" , STRING_TO_PARSE ))  ) ) 
                                                                                    { 
                                                                                    __context__.SourceCodeLine = 297;
                                                                                    TRASH  .UpdateValue ( Functions.Remove ( "DFlay" , STRING_TO_PARSE )  ) ; 
                                                                                    __context__.SourceCodeLine = 298;
                                                                                    // The group digit stays 0-based because it only
                                                                                    // selects an array below.
                                                                                    DATA1 = (ushort) ( (Byte( STRING_TO_PARSE , (int)( 1 ) ) - 48) ) ; 
                                                                                    __context__.SourceCodeLine = 299;
                                                                                    // The layer digit plus 1 addresses elements 1 to 8.
                                                                                    DATA2 = (ushort) ( ((Byte( STRING_TO_PARSE , (int)( 3 ) ) - 48) + 1) ) ; 
                                                                                    __context__.SourceCodeLine = 300;
                                                                                    // The value digit, written to the chosen element.
                                                                                    DATA3 = (ushort) ( (Byte( STRING_TO_PARSE , (int)( 5 ) ) - 48) ) ; 
                                                                                    __context__.SourceCodeLine = 301;
                                                                                    
                                                                                    // Group digits 0 to 3 choose the mixer, matrix, quad
                                                                                    // and soft-edge arrays, in that order. Any other
                                                                                    // group digit writes nothing.
                                                                                    if ( ( Functions.BoolToInt( DATA1 == 0 )) != 0 ) 
                                                                                        {
                                                                                        __context__.SourceCodeLine = 303;
                                                                                        MIXER_MODE_LAYERS_AVAILABLE_FB[ DATA2 ].Value = (ushort) ( DATA3 ) ; 
                                                                                        }
                                                                                    
                                                                                    else 
                                                                                        { 
                                                                                        if ( ( Functions.BoolToInt( DATA1 == 1 )) != 0 ) 
                                                                                            {
                                                                                            __context__.SourceCodeLine = 304;
                                                                                            MATRIX_MODE_LAYERS_AVAILABLE_FB[ DATA2 ].Value = (ushort) ( DATA3 ) ; 
                                                                                            }
                                                                                        
                                                                                        else 
                                                                                            { 
                                                                                            if ( ( Functions.BoolToInt( DATA1 == 2 )) != 0 ) 
                                                                                                {
                                                                                                __context__.SourceCodeLine = 305;
                                                                                                QUAD_MODE_LAYERS_AVAILABLE_FB[ DATA2 ].Value = (ushort) ( DATA3 ) ; 
                                                                                                }
                                                                                            
                                                                                            else 
                                                                                                { 
                                                                                                if ( ( Functions.BoolToInt( DATA1 == 3 )) != 0 ) 
                                                                                                    {
                                                                                                    __context__.SourceCodeLine = 306;
                                                                                                    SOFT_EDGE_MODE_LAYERS_AVAILABLE_FB[ DATA2 ].Value = (ushort) ( DATA3 ) ; 
                                                                                                    }
                                                                                                
                                                                                                }
                                                                                            
                                                                                            }
                                                                                        
                                                                                        }
                                                                                    
                                                                                    }
                                                                                
                                                                                else 
                                                                                    { 
                                                                                    __context__.SourceCodeLine = 309;
                                                                                    // DFtra reply: transition, target and value digits
                                                                                    // at positions 1, 3 and 5. DFtra2,5,1 gives DATA1 3,
                                                                                    // DATA2 5 and DATA3 1, so element 3 of the LOGO1
                                                                                    // transition array is set to 1.
                                                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "DFtra" , STRING_TO_PARSE ))  ) ) 
                                                                                        { 
                                                                                        __context__.SourceCodeLine = 311;
                                                                                        TRASH  .UpdateValue ( Functions.Remove ( "DFtra" , STRING_TO_PARSE )  ) ; 
                                                                                        __context__.SourceCodeLine = 312;
                                                                                        // The transition digit plus 1 addresses elements 1
                                                                                        // to 7 of whichever array the target digit selects.
                                                                                        DATA1 = (ushort) ( ((Byte( STRING_TO_PARSE , (int)( 1 ) ) - 48) + 1) ) ; 
                                                                                        __context__.SourceCodeLine = 313;
                                                                                        DATA2 = (ushort) ( (Byte( STRING_TO_PARSE , (int)( 3 ) ) - 48) ) ; 
                                                                                        __context__.SourceCodeLine = 314;
                                                                                        DATA3 = (ushort) ( (Byte( STRING_TO_PARSE , (int)( 5 ) ) - 48) ) ; 
                                                                                        __context__.SourceCodeLine = 315;
                                                                                        
                                                                                        // Target digits 0 to 7 select the frame array, the
                                                                                        // four PIP arrays, the two logo arrays and the audio
                                                                                        // array, in that order. Any other digit writes
                                                                                        // nothing.
                                                                                        if ( ( Functions.BoolToInt( DATA2 == 0 )) != 0 ) 
                                                                                            {
                                                                                            __context__.SourceCodeLine = 317;
                                                                                            FRAME_TRANSITION_AVAILABLE_FB[ DATA1 ].Value = (ushort) ( DATA3 ) ; 
                                                                                            }
                                                                                        
                                                                                        else 
                                                                                            { 
                                                                                            if ( ( Functions.BoolToInt( DATA2 == 1 )) != 0 ) 
                                                                                                {
                                                                                                __context__.SourceCodeLine = 318;
                                                                                                PIP1_TRANSITION_AVAILABLE_FB[ DATA1 ].Value = (ushort) ( DATA3 ) ; 
                                                                                                }
                                                                                            
                                                                                            else 
                                                                                                { 
                                                                                                if ( ( Functions.BoolToInt( DATA2 == 2 )) != 0 ) 
                                                                                                    {
                                                                                                    __context__.SourceCodeLine = 319;
                                                                                                    PIP2_TRANSITION_AVAILABLE_FB[ DATA1 ].Value = (ushort) ( DATA3 ) ; 
                                                                                                    }
                                                                                                
                                                                                                else 
                                                                                                    { 
                                                                                                    if ( ( Functions.BoolToInt( DATA2 == 3 )) != 0 ) 
                                                                                                        {
                                                                                                        __context__.SourceCodeLine = 320;
                                                                                                        PIP3_TRANSITION_AVAILABLE_FB[ DATA1 ].Value = (ushort) ( DATA3 ) ; 
                                                                                                        }
                                                                                                    
                                                                                                    else 
                                                                                                        { 
                                                                                                        if ( ( Functions.BoolToInt( DATA2 == 4 )) != 0 ) 
                                                                                                            {
                                                                                                            __context__.SourceCodeLine = 321;
                                                                                                            PIP4_TRANSITION_AVAILABLE_FB[ DATA1 ].Value = (ushort) ( DATA3 ) ; 
                                                                                                            }
                                                                                                        
                                                                                                        else 
                                                                                                            { 
                                                                                                            if ( ( Functions.BoolToInt( DATA2 == 5 )) != 0 ) 
                                                                                                                {
                                                                                                                __context__.SourceCodeLine = 322;
                                                                                                                LOGO1_TRANSITION_AVAILABLE_FB[ DATA1 ].Value = (ushort) ( DATA3 ) ; 
                                                                                                                }
                                                                                                            
                                                                                                            else 
                                                                                                                { 
                                                                                                                if ( ( Functions.BoolToInt( DATA2 == 6 )) != 0 ) 
                                                                                                                    {
                                                                                                                    __context__.SourceCodeLine = 323;
                                                                                                                    LOGO2_TRANSITION_AVAILABLE_FB[ DATA1 ].Value = (ushort) ( DATA3 ) ; 
                                                                                                                    }
                                                                                                                
                                                                                                                else 
                                                                                                                    { 
                                                                                                                    if ( ( Functions.BoolToInt( DATA2 == 7 )) != 0 ) 
                                                                                                                        {
                                                                                                                        __context__.SourceCodeLine = 324;
                                                                                                                        AUDIO_TRANSITION_AVAILABLE_FB[ DATA1 ].Value = (ushort) ( DATA3 ) ; 
                                                                                                                        }
                                                                                                                    
                                                                                                                    }
                                                                                                                
                                                                                                                }
                                                                                                            
                                                                                                            }
                                                                                                        
                                                                                                        }
                                                                                                    
                                                                                                    }
                                                                                                
                                                                                                }
                                                                                            
                                                                                            }
                                                                                        
                                                                                        }
                                                                                    
                                                                                    else 
                                                                                        { 
                                                                                        __context__.SourceCodeLine = 327;
                                                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "DFmmt" , STRING_TO_PARSE ))  ) ) 
                                                                                            { 
                                                                                            __context__.SourceCodeLine = 657;
                                                                                            TRASH  .UpdateValue ( Functions.Remove ( "DFmmt" , STRING_TO_PARSE )  ) ; 
                                                                                            __context__.SourceCodeLine = 658;
                                                                                            // Only the one digit right after the marker is read.
                                                                                            // Subtracting 48 turns its ASCII code into its
                                                                                            // value, so '2' (50) gives 2.
                                                                                            DATA1 = (ushort) ( (Byte( STRING_TO_PARSE , (int)( 1 ) ) - 48) ) ; 
                                                                                            __context__.SourceCodeLine = 659;
                                                                                            // The matrix mode type is one digit: 0 basic, 1 medium, 2 complex. The three outputs
                                                                                            // are cleared first so at most one stays high; a digit other than 0-2 leaves all
                                                                                            // three low.
                                                                                            MATRIX_MODE_TYPE_BASIC_FB.Value = (ushort) ( 0 ) ; 
                                                                                            __context__.SourceCodeLine = 660;
                                                                                            MATRIX_MODE_TYPE_MEDIUM_FB.Value = (ushort) ( 0 ) ; 
                                                                                            __context__.SourceCodeLine = 661;
                                                                                            MATRIX_MODE_TYPE_COMPLEX_FB.Value = (ushort) ( 0 ) ; 
                                                                                            __context__.SourceCodeLine = 662;
                                                                                            
                                                                                            if ( ( Functions.BoolToInt( DATA1 == 0 )) != 0 ) 
                                                                                                {
                                                                                                __context__.SourceCodeLine = 664;
                                                                                                MATRIX_MODE_TYPE_BASIC_FB.Value = (ushort) ( 1 ) ; 
                                                                                                }
                                                                                            
                                                                                            else 
                                                                                                { 
                                                                                                if ( ( Functions.BoolToInt( DATA1 == 1 )) != 0 ) 
                                                                                                    {
                                                                                                    __context__.SourceCodeLine = 665;
                                                                                                    MATRIX_MODE_TYPE_MEDIUM_FB.Value = (ushort) ( 1 ) ; 
                                                                                                    }
                                                                                                
                                                                                                else 
                                                                                                    { 
                                                                                                    if ( ( Functions.BoolToInt( DATA1 == 2 )) != 0 ) 
                                                                                                        {
                                                                                                        __context__.SourceCodeLine = 666;
                                                                                                        MATRIX_MODE_TYPE_COMPLEX_FB.Value = (ushort) ( 1 ) ; 
                                                                                                        }
                                                                                                    
                                                                                                    }
                                                                                                
                                                                                                }
                                                                                            
                                                                                            } 
                                                                                        
                                                                                        else 
                                                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "SBsta" , STRING_TO_PARSE ))  ) ) 
                                                                                            { 
                                                                                            // SBsta reply: the number after the marker sets the
                                                                                            // standby feedback.
                                                                                            __context__.SourceCodeLine = 329;
                                                                                            TRASH  .UpdateValue ( Functions.Remove ( "SBsta" , STRING_TO_PARSE )  ) ; 
                                                                                            __context__.SourceCodeLine = 330;
                                                                                            // Atoi reads the number at the start of the
                                                                                            // remainder, so SBsta0 gives 0 and SBsta1 gives 1.
                                                                                            DEVICE_STANDBY_FB.Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                                                                            } 
                                                                                        
                                                                                        else 
                                                                                            { 
                                                                                            __context__.SourceCodeLine = 332;
                                                                                            // SBprg reply: the number after the marker goes to
                                                                                            // the analog progress output.
                                                                                            if ( Functions.TestForTrue  ( ( Functions.Find( "SBprg" , STRING_TO_PARSE ))  ) ) 
                                                                                                { 
                                                                                                __context__.SourceCodeLine = 334;
                                                                                                TRASH  .UpdateValue ( Functions.Remove ( "SBprg" , STRING_TO_PARSE )  ) ; 
                                                                                                __context__.SourceCodeLine = 335;
                                                                                                // STANDBY_PROGRESSION takes the number as a 16-bit
                                                                                                // value, so SBprg50 gives 50.
                                                                                                STANDBY_PROGRESSION  .Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                                                                                } 
                                                                                            
                                                                                            else 
                                                                                                { 
                                                                                                __context__.SourceCodeLine = 337;
                                                                                                // Tested after every lettered marker, so only a line
                                                                                                // that none of them matched reaches here. For *1
                                                                                                // followed by CR/LF, the text through the * is
                                                                                                // dropped and Atoi sets DEVICE_READY_FB to 1.
                                                                                                if ( Functions.TestForTrue  ( ( Functions.Find( "*" , STRING_TO_PARSE ))  ) ) 
                                                                                                    { 
                                                                                                    __context__.SourceCodeLine = 339;
                                                                                                    // Drops everything through the first *; any text
                                                                                                    // before it is discarded.
                                                                                                    TRASH  .UpdateValue ( Functions.Remove ( "*" , STRING_TO_PARSE )  ) ; 
                                                                                                    __context__.SourceCodeLine = 340;
                                                                                                    DEVICE_READY_FB.Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                                                                                    } 
                                                                                                
                                                                                                else 
                                                                                                    { 
                                                                                                    __context__.SourceCodeLine = 342;
                                                                                                    // SGswm reply: one digit naming the current video
                                                                                                    // mode.
                                                                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "SGswm" , STRING_TO_PARSE ))  ) ) 
                                                                                                        { 
                                                                                                        __context__.SourceCodeLine = 344;
                                                                                                        TRASH  .UpdateValue ( Functions.Remove ( "SGswm" , STRING_TO_PARSE )  ) ; 
                                                                                                        __context__.SourceCodeLine = 345;
                                                                                                        // Only the first character of the remainder is read.
                                                                                                        DATA1 = (ushort) ( (Byte( STRING_TO_PARSE , (int)( 1 ) ) - 48) ) ; 
                                                                                                        __context__.SourceCodeLine = 346;
                                                                                                        // All three mode outputs are cleared before one is
                                                                                                        // raised, so at most one is high. A digit other than
                                                                                                        // 0, 1 or 2 leaves all three low.
                                                                                                        VIDEO_MODE_MIXER_FB[ 1 ].Value = (ushort) ( 0 ) ; 
                                                                                                        __context__.SourceCodeLine = 347;
                                                                                                        VIDEO_MODE_MATRIX_FB[ 1 ].Value = (ushort) ( 0 ) ; 
                                                                                                        __context__.SourceCodeLine = 348;
                                                                                                        VIDEO_MODE_QUAD_FB[ 1 ].Value = (ushort) ( 0 ) ; 
                                                                                                        __context__.SourceCodeLine = 349;
                                                                                                        
                                                                                                        if ( ( Functions.BoolToInt( DATA1 == 0 )) != 0 ) 
                                                                                                            {
                                                                                                            __context__.SourceCodeLine = 351;
                                                                                                            // Digit 0 means mixer, 1 matrix and 2 quad, matching
                                                                                                            // the 0SGswm, 1SGswm and 2SGswm commands sent by the
                                                                                                            // mode handlers.
                                                                                                            VIDEO_MODE_MIXER_FB[ 1 ].Value = (ushort) ( 1 ) ; 
                                                                                                            }
                                                                                                        
                                                                                                        else 
                                                                                                            { 
                                                                                                            if ( ( Functions.BoolToInt( DATA1 == 1 )) != 0 ) 
                                                                                                                {
                                                                                                                __context__.SourceCodeLine = 352;
                                                                                                                VIDEO_MODE_MATRIX_FB[ 1 ].Value = (ushort) ( 1 ) ; 
                                                                                                                }
                                                                                                            
                                                                                                            else 
                                                                                                                { 
                                                                                                                if ( ( Functions.BoolToInt( DATA1 == 2 )) != 0 ) 
                                                                                                                    {
                                                                                                                    __context__.SourceCodeLine = 353;
                                                                                                                    VIDEO_MODE_QUAD_FB[ 1 ].Value = (ushort) ( 1 ) ; 
                                                                                                                    }
                                                                                                                
                                                                                                                }
                                                                                                            
                                                                                                            }
                                                                                                        
                                                                                                        } 
                                                                                                    
                                                                                                    else 
                                                                                                        { 
                                                                                                        __context__.SourceCodeLine = 356;
                                                                                                        // GCfra reply: the freeze-all state, written as the
                                                                                                        // number after the marker.
                                                                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "GCfra" , STRING_TO_PARSE ))  ) ) 
                                                                                                            { 
                                                                                                            __context__.SourceCodeLine = 358;
                                                                                                            TRASH  .UpdateValue ( Functions.Remove ( "GCfra" , STRING_TO_PARSE )  ) ; 
                                                                                                            __context__.SourceCodeLine = 359;
                                                                                                            // FREEZE_ALL_FB mirrors the reported value.
                                                                                                            // FREEZE_ALL_PB_OnPush_8 sends 1GCfra while it is 0
                                                                                                            // and 0GCfra otherwise.
                                                                                                            FREEZE_ALL_FB.Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                                                                                            } 
                                                                                                        
                                                                                                        else 
                                                                                                            { 
                                                                                                            __context__.SourceCodeLine = 361;
                                                                                                            // GCtal reply: the take-all feedback.
                                                                                                            if ( Functions.TestForTrue  ( ( Functions.Find( "GCtal" , STRING_TO_PARSE ))  ) ) 
                                                                                                                { 
                                                                                                                __context__.SourceCodeLine = 363;
                                                                                                                TRASH  .UpdateValue ( Functions.Remove ( "GCtal" , STRING_TO_PARSE )  ) ; 
                                                                                                                __context__.SourceCodeLine = 364;
                                                                                                                // TAKE_ALL_FB is only reported here;
                                                                                                                // TAKE_ALL_PB_OnPush_6 does not read it.
                                                                                                                TAKE_ALL_FB.Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                                                                                                } 
                                                                                                            
                                                                                                            else 
                                                                                                                { 
                                                                                                                __context__.SourceCodeLine = 366;
                                                                                                                // CTqfl reply: the quick-frame-all feedback.
                                                                                                                if ( Functions.TestForTrue  ( ( Functions.Find( "CTqfl" , STRING_TO_PARSE ))  ) ) 
                                                                                                                    { 
                                                                                                                    __context__.SourceCodeLine = 368;
                                                                                                                    TRASH  .UpdateValue ( Functions.Remove ( "CTqfl" , STRING_TO_PARSE )  ) ; 
                                                                                                                    __context__.SourceCodeLine = 369;
                                                                                                                    // QUICK_FRAME_ALL_PB_OnPush_7 reads this value to
                                                                                                                    // choose between 1CTqfl and 0CTqfl.
                                                                                                                    QUICK_FRAME_ALL_FB.Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                                                                                                    } 
                                                                                                                
                                                                                                                else 
                                                                                                                    { 
                                                                                                                    __context__.SourceCodeLine = 371;
                                                                                                                    // OUhwa reply: an output digit, a comma, then the
                                                                                                                    // warning value.
                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "OUhwa" , STRING_TO_PARSE ))  ) ) 
                                                                                                                        { 
                                                                                                                        __context__.SourceCodeLine = 373;
                                                                                                                        TRASH  .UpdateValue ( Functions.Remove ( "OUhwa" , STRING_TO_PARSE )  ) ; 
                                                                                                                        __context__.SourceCodeLine = 374;
                                                                                                                        // The output digit plus 1 picks the element, so
                                                                                                                        // OUhwa1,1 gives DATA1 2.
                                                                                                                        DATA1 = (ushort) ( ((Byte( STRING_TO_PARSE , (int)( 1 ) ) - 48) + 1) ) ; 
                                                                                                                        __context__.SourceCodeLine = 375;
                                                                                                                        // Removing through the comma brings the value digit
                                                                                                                        // to position 1. In the example the remainder
                                                                                                                        // becomes 1 plus CR/LF, so DATA2 is 1 and element 2
                                                                                                                        // is set to 1.
                                                                                                                        TRASH  .UpdateValue ( Functions.Remove ( "\u002C"  , STRING_TO_PARSE )  ) ; 
                                                                                                                        __context__.SourceCodeLine = 376;
                                                                                                                        DATA2 = (ushort) ( (Byte( STRING_TO_PARSE , (int)( 1 ) ) - 48) ) ; 
                                                                                                                        __context__.SourceCodeLine = 377;
                                                                                                                        // Writes the value to the warning element of the
                                                                                                                        // chosen output.
                                                                                                                        OUTPUT_HDCP_WARNING_FB[ DATA1 ].Value = (ushort) ( DATA2 ) ; 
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
                
                // Back to the loop test. The buffer is searched again, so lines that arrived
                // during this pass are also parsed before the flag is cleared.
                __context__.SourceCodeLine = 161;
                } 
            
            // Cleared after every complete reply is parsed (or by FROM_MIDRA_OnChange_10 when a
            // parse fails). Any data arriving after this point raises a new OnChange that starts a
            // fresh drain.
            __context__.SourceCodeLine = 380;
            TRAITE_BUFFER_IN_PROGRESS = (ushort) ( 0 ) ; 
            
            }
            
        /// <summary>
        /// Runs the full query sequence. It writes 117 queries to TO_MIDRA, each followed by a 50
        /// ms delay, and does not wait for replies; FROM_MIDRA_OnChange_10 parses them as they
        /// arrive. The whole run takes a little over 7 seconds, during which MODULE_READY is 0 and
        /// REFRESH_IN_PROGRESS_FB is 1.
        /// </summary>
        object REFRESH_ALL_OnPush_0 ( Object __EventInfo__ ) 
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
                
                __context__.SourceCodeLine = 388;
                // Cleared first, so pushes on the gated inputs during the refresh show the Module
                // not initialized message instead of sending.
                MODULE_READY = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 389;
                REFRESH_IN_PROGRESS_FB.Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 390;
                // Written before the first query, so the text shows for the whole refresh.
                MESSAGE_TXT [ 1]  .UpdateValue ( "Module general initializing"  ) ; 
                __context__.SourceCodeLine = 392;
                // The refresh opens with a bare ? query, followed by the version and serial
                // queries VEvar, VEupd and DIdsn.
                TO_MIDRA [ 1]  .UpdateValue ( "?"  ) ; 
                __context__.SourceCodeLine = 393;
                // Delay counts in hundredths of a second, so 5 gives the 50 ms spacing used
                // between every query.
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 394;
                TO_MIDRA [ 1]  .UpdateValue ( "VEvar"  ) ; 
                __context__.SourceCodeLine = 395;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 396;
                TO_MIDRA [ 1]  .UpdateValue ( "VEupd"  ) ; 
                __context__.SourceCodeLine = 397;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 398;
                TO_MIDRA [ 1]  .UpdateValue ( "DIdsn"  ) ; 
                __context__.SourceCodeLine = 399;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 402;
                // Twelve single-value capability queries, including DFmmt for the matrix type.
                TO_MIDRA [ 1]  .UpdateValue ( "DFmix"  ) ; 
                __context__.SourceCodeLine = 403;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 404;
                TO_MIDRA [ 1]  .UpdateValue ( "DFmat"  ) ; 
                __context__.SourceCodeLine = 405;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 406;
                TO_MIDRA [ 1]  .UpdateValue ( "DFqua"  ) ; 
                __context__.SourceCodeLine = 407;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 408;
                TO_MIDRA [ 1]  .UpdateValue ( "DFseb"  ) ; 
                __context__.SourceCodeLine = 409;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 410;
                TO_MIDRA [ 1]  .UpdateValue ( "DFmeb"  ) ; 
                __context__.SourceCodeLine = 411;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 412;
                TO_MIDRA [ 1]  .UpdateValue ( "DFmmt"  ) ; 
                __context__.SourceCodeLine = 413;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 414;
                TO_MIDRA [ 1]  .UpdateValue ( "DFmos"  ) ; 
                __context__.SourceCodeLine = 415;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 416;
                TO_MIDRA [ 1]  .UpdateValue ( "DFosd"  ) ; 
                __context__.SourceCodeLine = 417;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 418;
                TO_MIDRA [ 1]  .UpdateValue ( "DFvdo"  ) ; 
                __context__.SourceCodeLine = 419;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 420;
                TO_MIDRA [ 1]  .UpdateValue ( "DFflp"  ) ; 
                __context__.SourceCodeLine = 421;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 422;
                TO_MIDRA [ 1]  .UpdateValue ( "DFsiz"  ) ; 
                __context__.SourceCodeLine = 423;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 424;
                TO_MIDRA [ 1]  .UpdateValue ( "DFfro"  ) ; 
                __context__.SourceCodeLine = 425;
                Functions.Delay (  (int) ( 5 ) ) ; 
                
                __context__.SourceCodeLine = 427;
                // Border style queries. The loop test is inclusive, so counts 0 to 4 send five
                // queries, 0,DFbda through 4,DFbda, matching the five elements filled from the
                // reply digit plus 1.
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 0 ) ;
                ushort __FN_FOREND_VAL__1 = (ushort) ( 4 ) ; 
                int __FN_FORSTEP_VAL__1 = (int)1; 
                // With a positive step, the generated test keeps the counter between start and end
                // inclusive. The counter is a ushort field, so it finishes one past the end value.
                for ( REFRESH_ALL_COUNT  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (REFRESH_ALL_COUNT >= __FN_FORSTART_VAL__1) && (REFRESH_ALL_COUNT <= __FN_FOREND_VAL__1) ) : ( (REFRESH_ALL_COUNT <= __FN_FORSTART_VAL__1) && (REFRESH_ALL_COUNT >= __FN_FOREND_VAL__1) ) ; REFRESH_ALL_COUNT  += (ushort)(__FN_FORSTEP_VAL__1)) 
                    { 
                    __context__.SourceCodeLine = 429;
                    // ItoA builds the prefix, so count 3 sends 3,DFbda.
                    TO_MIDRA [ 1]  .UpdateValue ( Functions.ItoA( (int)( REFRESH_ALL_COUNT ) ) + ",DFbda"  ) ; 
                    __context__.SourceCodeLine = 430;
                    Functions.Delay (  (int) ( 5 ) ) ; 
                    __context__.SourceCodeLine = 427;
                    }
                
                __context__.SourceCodeLine = 433;
                // Layer queries for group 0: counts 0 to 7 send 0,0,DFlay through 0,7,DFlay. The
                // next three loops repeat this for groups 1, 2 and 3, for 32 queries in all.
                ushort __FN_FORSTART_VAL__2 = (ushort) ( 0 ) ;
                ushort __FN_FOREND_VAL__2 = (ushort) ( 7 ) ; 
                int __FN_FORSTEP_VAL__2 = (int)1; 
                for ( REFRESH_ALL_COUNT  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (REFRESH_ALL_COUNT >= __FN_FORSTART_VAL__2) && (REFRESH_ALL_COUNT <= __FN_FOREND_VAL__2) ) : ( (REFRESH_ALL_COUNT <= __FN_FORSTART_VAL__2) && (REFRESH_ALL_COUNT >= __FN_FOREND_VAL__2) ) ; REFRESH_ALL_COUNT  += (ushort)(__FN_FORSTEP_VAL__2)) 
                    { 
                    __context__.SourceCodeLine = 435;
                    // Count 5 sends 0,5,DFlay, whose reply fills element 6 of the mixer layer
                    // array.
                    TO_MIDRA [ 1]  .UpdateValue ( "0," + Functions.ItoA( (int)( REFRESH_ALL_COUNT ) ) + ",DFlay"  ) ; 
                    __context__.SourceCodeLine = 436;
                    Functions.Delay (  (int) ( 5 ) ) ; 
                    __context__.SourceCodeLine = 433;
                    }
                
                __context__.SourceCodeLine = 438;
                ushort __FN_FORSTART_VAL__3 = (ushort) ( 0 ) ;
                ushort __FN_FOREND_VAL__3 = (ushort) ( 7 ) ; 
                int __FN_FORSTEP_VAL__3 = (int)1; 
                for ( REFRESH_ALL_COUNT  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (REFRESH_ALL_COUNT >= __FN_FORSTART_VAL__3) && (REFRESH_ALL_COUNT <= __FN_FOREND_VAL__3) ) : ( (REFRESH_ALL_COUNT <= __FN_FORSTART_VAL__3) && (REFRESH_ALL_COUNT >= __FN_FOREND_VAL__3) ) ; REFRESH_ALL_COUNT  += (ushort)(__FN_FORSTEP_VAL__3)) 
                    { 
                    __context__.SourceCodeLine = 440;
                    // Group 1, matched to the matrix layer array when the reply is parsed.
                    TO_MIDRA [ 1]  .UpdateValue ( "1," + Functions.ItoA( (int)( REFRESH_ALL_COUNT ) ) + ",DFlay"  ) ; 
                    __context__.SourceCodeLine = 441;
                    Functions.Delay (  (int) ( 5 ) ) ; 
                    __context__.SourceCodeLine = 438;
                    }
                
                __context__.SourceCodeLine = 443;
                ushort __FN_FORSTART_VAL__4 = (ushort) ( 0 ) ;
                ushort __FN_FOREND_VAL__4 = (ushort) ( 7 ) ; 
                int __FN_FORSTEP_VAL__4 = (int)1; 
                for ( REFRESH_ALL_COUNT  = __FN_FORSTART_VAL__4; (__FN_FORSTEP_VAL__4 > 0)  ? ( (REFRESH_ALL_COUNT >= __FN_FORSTART_VAL__4) && (REFRESH_ALL_COUNT <= __FN_FOREND_VAL__4) ) : ( (REFRESH_ALL_COUNT <= __FN_FORSTART_VAL__4) && (REFRESH_ALL_COUNT >= __FN_FOREND_VAL__4) ) ; REFRESH_ALL_COUNT  += (ushort)(__FN_FORSTEP_VAL__4)) 
                    { 
                    __context__.SourceCodeLine = 445;
                    // Group 2, matched to the quad layer array.
                    TO_MIDRA [ 1]  .UpdateValue ( "2," + Functions.ItoA( (int)( REFRESH_ALL_COUNT ) ) + ",DFlay"  ) ; 
                    __context__.SourceCodeLine = 446;
                    Functions.Delay (  (int) ( 5 ) ) ; 
                    __context__.SourceCodeLine = 443;
                    }
                
                __context__.SourceCodeLine = 448;
                ushort __FN_FORSTART_VAL__5 = (ushort) ( 0 ) ;
                ushort __FN_FOREND_VAL__5 = (ushort) ( 7 ) ; 
                int __FN_FORSTEP_VAL__5 = (int)1; 
                for ( REFRESH_ALL_COUNT  = __FN_FORSTART_VAL__5; (__FN_FORSTEP_VAL__5 > 0)  ? ( (REFRESH_ALL_COUNT >= __FN_FORSTART_VAL__5) && (REFRESH_ALL_COUNT <= __FN_FOREND_VAL__5) ) : ( (REFRESH_ALL_COUNT <= __FN_FORSTART_VAL__5) && (REFRESH_ALL_COUNT >= __FN_FOREND_VAL__5) ) ; REFRESH_ALL_COUNT  += (ushort)(__FN_FORSTEP_VAL__5)) 
                    { 
                    __context__.SourceCodeLine = 450;
                    // Group 3, matched to the soft-edge layer array.
                    TO_MIDRA [ 1]  .UpdateValue ( "3," + Functions.ItoA( (int)( REFRESH_ALL_COUNT ) ) + ",DFlay"  ) ; 
                    __context__.SourceCodeLine = 451;
                    Functions.Delay (  (int) ( 5 ) ) ; 
                    __context__.SourceCodeLine = 448;
                    }
                
                __context__.SourceCodeLine = 454;
                // Transition queries. For each target digit 0 to 7, a loop sends transition digits
                // 0 to 6 in the form t,g,DFtra. Eight loops of seven queries give 56, filling the
                // eight 7-element transition arrays.
                ushort __FN_FORSTART_VAL__6 = (ushort) ( 0 ) ;
                ushort __FN_FOREND_VAL__6 = (ushort) ( 6 ) ; 
                int __FN_FORSTEP_VAL__6 = (int)1; 
                for ( REFRESH_ALL_COUNT  = __FN_FORSTART_VAL__6; (__FN_FORSTEP_VAL__6 > 0)  ? ( (REFRESH_ALL_COUNT >= __FN_FORSTART_VAL__6) && (REFRESH_ALL_COUNT <= __FN_FOREND_VAL__6) ) : ( (REFRESH_ALL_COUNT <= __FN_FORSTART_VAL__6) && (REFRESH_ALL_COUNT >= __FN_FOREND_VAL__6) ) ; REFRESH_ALL_COUNT  += (ushort)(__FN_FORSTEP_VAL__6)) 
                    { 
                    __context__.SourceCodeLine = 456;
                    // The transition digit comes first and the target digit second, so count 4
                    // here sends 4,0,DFtra for the frame array.
                    TO_MIDRA [ 1]  .UpdateValue ( Functions.ItoA( (int)( REFRESH_ALL_COUNT ) ) + ",0,DFtra"  ) ; 
                    __context__.SourceCodeLine = 457;
                    Functions.Delay (  (int) ( 5 ) ) ; 
                    __context__.SourceCodeLine = 454;
                    }
                
                __context__.SourceCodeLine = 459;
                ushort __FN_FORSTART_VAL__7 = (ushort) ( 0 ) ;
                ushort __FN_FOREND_VAL__7 = (ushort) ( 6 ) ; 
                int __FN_FORSTEP_VAL__7 = (int)1; 
                for ( REFRESH_ALL_COUNT  = __FN_FORSTART_VAL__7; (__FN_FORSTEP_VAL__7 > 0)  ? ( (REFRESH_ALL_COUNT >= __FN_FORSTART_VAL__7) && (REFRESH_ALL_COUNT <= __FN_FOREND_VAL__7) ) : ( (REFRESH_ALL_COUNT <= __FN_FORSTART_VAL__7) && (REFRESH_ALL_COUNT >= __FN_FOREND_VAL__7) ) ; REFRESH_ALL_COUNT  += (ushort)(__FN_FORSTEP_VAL__7)) 
                    { 
                    __context__.SourceCodeLine = 461;
                    // Target 1, parsed into the PIP1 transition array.
                    TO_MIDRA [ 1]  .UpdateValue ( Functions.ItoA( (int)( REFRESH_ALL_COUNT ) ) + ",1,DFtra"  ) ; 
                    __context__.SourceCodeLine = 462;
                    Functions.Delay (  (int) ( 5 ) ) ; 
                    __context__.SourceCodeLine = 459;
                    }
                
                __context__.SourceCodeLine = 464;
                ushort __FN_FORSTART_VAL__8 = (ushort) ( 0 ) ;
                ushort __FN_FOREND_VAL__8 = (ushort) ( 6 ) ; 
                int __FN_FORSTEP_VAL__8 = (int)1; 
                for ( REFRESH_ALL_COUNT  = __FN_FORSTART_VAL__8; (__FN_FORSTEP_VAL__8 > 0)  ? ( (REFRESH_ALL_COUNT >= __FN_FORSTART_VAL__8) && (REFRESH_ALL_COUNT <= __FN_FOREND_VAL__8) ) : ( (REFRESH_ALL_COUNT <= __FN_FORSTART_VAL__8) && (REFRESH_ALL_COUNT >= __FN_FOREND_VAL__8) ) ; REFRESH_ALL_COUNT  += (ushort)(__FN_FORSTEP_VAL__8)) 
                    { 
                    __context__.SourceCodeLine = 466;
                    TO_MIDRA [ 1]  .UpdateValue ( Functions.ItoA( (int)( REFRESH_ALL_COUNT ) ) + ",2,DFtra"  ) ; 
                    __context__.SourceCodeLine = 467;
                    Functions.Delay (  (int) ( 5 ) ) ; 
                    __context__.SourceCodeLine = 464;
                    }
                
                __context__.SourceCodeLine = 469;
                ushort __FN_FORSTART_VAL__9 = (ushort) ( 0 ) ;
                ushort __FN_FOREND_VAL__9 = (ushort) ( 6 ) ; 
                int __FN_FORSTEP_VAL__9 = (int)1; 
                for ( REFRESH_ALL_COUNT  = __FN_FORSTART_VAL__9; (__FN_FORSTEP_VAL__9 > 0)  ? ( (REFRESH_ALL_COUNT >= __FN_FORSTART_VAL__9) && (REFRESH_ALL_COUNT <= __FN_FOREND_VAL__9) ) : ( (REFRESH_ALL_COUNT <= __FN_FORSTART_VAL__9) && (REFRESH_ALL_COUNT >= __FN_FOREND_VAL__9) ) ; REFRESH_ALL_COUNT  += (ushort)(__FN_FORSTEP_VAL__9)) 
                    { 
                    __context__.SourceCodeLine = 471;
                    TO_MIDRA [ 1]  .UpdateValue ( Functions.ItoA( (int)( REFRESH_ALL_COUNT ) ) + ",3,DFtra"  ) ; 
                    __context__.SourceCodeLine = 472;
                    Functions.Delay (  (int) ( 5 ) ) ; 
                    __context__.SourceCodeLine = 469;
                    }
                
                __context__.SourceCodeLine = 474;
                ushort __FN_FORSTART_VAL__10 = (ushort) ( 0 ) ;
                ushort __FN_FOREND_VAL__10 = (ushort) ( 6 ) ; 
                int __FN_FORSTEP_VAL__10 = (int)1; 
                for ( REFRESH_ALL_COUNT  = __FN_FORSTART_VAL__10; (__FN_FORSTEP_VAL__10 > 0)  ? ( (REFRESH_ALL_COUNT >= __FN_FORSTART_VAL__10) && (REFRESH_ALL_COUNT <= __FN_FOREND_VAL__10) ) : ( (REFRESH_ALL_COUNT <= __FN_FORSTART_VAL__10) && (REFRESH_ALL_COUNT >= __FN_FOREND_VAL__10) ) ; REFRESH_ALL_COUNT  += (ushort)(__FN_FORSTEP_VAL__10)) 
                    { 
                    __context__.SourceCodeLine = 476;
                    TO_MIDRA [ 1]  .UpdateValue ( Functions.ItoA( (int)( REFRESH_ALL_COUNT ) ) + ",4,DFtra"  ) ; 
                    __context__.SourceCodeLine = 477;
                    Functions.Delay (  (int) ( 5 ) ) ; 
                    __context__.SourceCodeLine = 474;
                    }
                
                __context__.SourceCodeLine = 479;
                ushort __FN_FORSTART_VAL__11 = (ushort) ( 0 ) ;
                ushort __FN_FOREND_VAL__11 = (ushort) ( 6 ) ; 
                int __FN_FORSTEP_VAL__11 = (int)1; 
                for ( REFRESH_ALL_COUNT  = __FN_FORSTART_VAL__11; (__FN_FORSTEP_VAL__11 > 0)  ? ( (REFRESH_ALL_COUNT >= __FN_FORSTART_VAL__11) && (REFRESH_ALL_COUNT <= __FN_FOREND_VAL__11) ) : ( (REFRESH_ALL_COUNT <= __FN_FORSTART_VAL__11) && (REFRESH_ALL_COUNT >= __FN_FOREND_VAL__11) ) ; REFRESH_ALL_COUNT  += (ushort)(__FN_FORSTEP_VAL__11)) 
                    { 
                    __context__.SourceCodeLine = 481;
                    TO_MIDRA [ 1]  .UpdateValue ( Functions.ItoA( (int)( REFRESH_ALL_COUNT ) ) + ",5,DFtra"  ) ; 
                    __context__.SourceCodeLine = 482;
                    Functions.Delay (  (int) ( 5 ) ) ; 
                    __context__.SourceCodeLine = 479;
                    }
                
                __context__.SourceCodeLine = 484;
                ushort __FN_FORSTART_VAL__12 = (ushort) ( 0 ) ;
                ushort __FN_FOREND_VAL__12 = (ushort) ( 6 ) ; 
                int __FN_FORSTEP_VAL__12 = (int)1; 
                for ( REFRESH_ALL_COUNT  = __FN_FORSTART_VAL__12; (__FN_FORSTEP_VAL__12 > 0)  ? ( (REFRESH_ALL_COUNT >= __FN_FORSTART_VAL__12) && (REFRESH_ALL_COUNT <= __FN_FOREND_VAL__12) ) : ( (REFRESH_ALL_COUNT <= __FN_FORSTART_VAL__12) && (REFRESH_ALL_COUNT >= __FN_FOREND_VAL__12) ) ; REFRESH_ALL_COUNT  += (ushort)(__FN_FORSTEP_VAL__12)) 
                    { 
                    __context__.SourceCodeLine = 486;
                    TO_MIDRA [ 1]  .UpdateValue ( Functions.ItoA( (int)( REFRESH_ALL_COUNT ) ) + ",6,DFtra"  ) ; 
                    __context__.SourceCodeLine = 487;
                    Functions.Delay (  (int) ( 5 ) ) ; 
                    __context__.SourceCodeLine = 484;
                    }
                
                __context__.SourceCodeLine = 489;
                ushort __FN_FORSTART_VAL__13 = (ushort) ( 0 ) ;
                ushort __FN_FOREND_VAL__13 = (ushort) ( 6 ) ; 
                int __FN_FORSTEP_VAL__13 = (int)1; 
                for ( REFRESH_ALL_COUNT  = __FN_FORSTART_VAL__13; (__FN_FORSTEP_VAL__13 > 0)  ? ( (REFRESH_ALL_COUNT >= __FN_FORSTART_VAL__13) && (REFRESH_ALL_COUNT <= __FN_FOREND_VAL__13) ) : ( (REFRESH_ALL_COUNT <= __FN_FORSTART_VAL__13) && (REFRESH_ALL_COUNT >= __FN_FOREND_VAL__13) ) ; REFRESH_ALL_COUNT  += (ushort)(__FN_FORSTEP_VAL__13)) 
                    { 
                    __context__.SourceCodeLine = 491;
                    // Target 7, the last one, parsed into the audio transition array.
                    TO_MIDRA [ 1]  .UpdateValue ( Functions.ItoA( (int)( REFRESH_ALL_COUNT ) ) + ",7,DFtra"  ) ; 
                    __context__.SourceCodeLine = 492;
                    Functions.Delay (  (int) ( 5 ) ) ; 
                    __context__.SourceCodeLine = 489;
                    }
                
                __context__.SourceCodeLine = 495;
                // Current state queries for standby, video mode, take all, quick frame all and
                // freeze all; their replies set the matching feedbacks.
                TO_MIDRA [ 1]  .UpdateValue ( "SBsta"  ) ; 
                __context__.SourceCodeLine = 496;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 497;
                TO_MIDRA [ 1]  .UpdateValue ( "SGswm"  ) ; 
                __context__.SourceCodeLine = 498;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 499;
                TO_MIDRA [ 1]  .UpdateValue ( "GCtal"  ) ; 
                __context__.SourceCodeLine = 500;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 501;
                TO_MIDRA [ 1]  .UpdateValue ( "CTqfl"  ) ; 
                __context__.SourceCodeLine = 502;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 503;
                TO_MIDRA [ 1]  .UpdateValue ( "GCfra"  ) ; 
                __context__.SourceCodeLine = 504;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 505;
                // HDCP warning is queried for outputs 0 and 1, matching the two elements of
                // OUTPUT_HDCP_WARNING_FB.
                TO_MIDRA [ 1]  .UpdateValue ( "0,OUhwa"  ) ; 
                __context__.SourceCodeLine = 506;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 507;
                TO_MIDRA [ 1]  .UpdateValue ( "1,OUhwa"  ) ; 
                __context__.SourceCodeLine = 508;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 509;
                // The * query, whose reply sets DEVICE_READY_FB.
                TO_MIDRA [ 1]  .UpdateValue ( "*"  ) ; 
                __context__.SourceCodeLine = 510;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 512;
                // A further 200 ms wait, after the last query's own 50 ms, before the refresh is
                // reported finished.
                Functions.Delay (  (int) ( 20 ) ) ; 
                __context__.SourceCodeLine = 513;
                // Reported before the pulse and the final one-second wait.
                MESSAGE_TXT [ 1]  .UpdateValue ( "Module general initialized"  ) ; 
                __context__.SourceCodeLine = 514;
                // A pulse length of 1 is one hundredth of a second.
                Functions.Pulse ( 1, NEXT_MODULE_REFRESH_OS ) ; 
                __context__.SourceCodeLine = 515;
                // One second passes between the pulse and clearing the progress flag and setting
                // MODULE_READY.
                Functions.Delay (  (int) ( 100 ) ) ; 
                __context__.SourceCodeLine = 516;
                // Cleared and set only after every query has been sent. Replies still arriving are
                // parsed whether or not the module is ready.
                REFRESH_IN_PROGRESS_FB.Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 517;
                MODULE_READY = (ushort) ( 1 ) ; 
                
                
                }
                
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
                return this;
                }
        
        /// <summary>
        /// Sends the standby request 1SBreq, then queries SBsta after 2 s and again 4 s later, so
        /// the standby feedback is refreshed twice. This handler does not check MODULE_READY.
        /// </summary>
        object SHUTDOWN_PB_OnPush_1 ( Object __EventInfo__ ) 
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
                
                __context__.SourceCodeLine = 521;
                // The leading 1 before SBreq asks for standby; WAKE_UP_PB_OnPush_2 sends 0
                // instead.
                TO_MIDRA [ 1]  .UpdateValue ( "1SBreq"  ) ; 
                __context__.SourceCodeLine = 521;
                Functions.Delay (  (int) ( 200 ) ) ; 
                __context__.SourceCodeLine = 521;
                TO_MIDRA [ 1]  .UpdateValue ( "SBsta"  ) ; 
                __context__.SourceCodeLine = 521;
                Functions.Delay (  (int) ( 400 ) ) ; 
                __context__.SourceCodeLine = 521;
                TO_MIDRA [ 1]  .UpdateValue ( "SBsta"  ) ; 
                
                }
                
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
                return this;
                }
        
        /// <summary>
        /// Sends 0SBreq, then queries SBsta after 25 s and again after a further 30 s, 55 s after
        /// the push. This handler does not check MODULE_READY either.
        /// </summary>
        object WAKE_UP_PB_OnPush_2 ( Object __EventInfo__ ) 
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
                
                __context__.SourceCodeLine = 522;
                TO_MIDRA [ 1]  .UpdateValue ( "0SBreq"  ) ; 
                __context__.SourceCodeLine = 522;
                Functions.Delay (  (int) ( 2500 ) ) ; 
                __context__.SourceCodeLine = 522;
                TO_MIDRA [ 1]  .UpdateValue ( "SBsta"  ) ; 
                __context__.SourceCodeLine = 522;
                Functions.Delay (  (int) ( 3000 ) ) ; 
                __context__.SourceCodeLine = 522;
                TO_MIDRA [ 1]  .UpdateValue ( "SBsta"  ) ; 
                
                }
                
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
                return this;
                }
        
        /// <summary>
        /// Requests mixer mode with 0SGswm, but only after a refresh has completed.
        /// VIDEO_MODE_MIXER_FB changes only when the SGswm reply is parsed, not here.
        /// </summary>
        object VIDEO_MODE_MIXER_PB_OnPush_3 ( Object __EventInfo__ ) 
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
                
                __context__.SourceCodeLine = 528;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( MODULE_READY == 1 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 530;
                    TO_MIDRA [ 1]  .UpdateValue ( "0SGswm"  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 534;
                    MESSAGE_TXT [ 1]  .UpdateValue ( "Module not initialized"  ) ; 
                    } 
                
                
                }
                
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
                return this;
                }
        
        /// <summary>
        /// Same as the mixer handler, using digit 1 for matrix mode.
        /// </summary>
        object VIDEO_MODE_MATRIX_PB_OnPush_4 ( Object __EventInfo__ ) 
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
                
                __context__.SourceCodeLine = 539;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( MODULE_READY == 1 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 541;
                    TO_MIDRA [ 1]  .UpdateValue ( "1SGswm"  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 545;
                    MESSAGE_TXT [ 1]  .UpdateValue ( "Module not initialized"  ) ; 
                    } 
                
                
                }
                
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
                return this;
                }
        
        /// <summary>
        /// Same again, using digit 2 for quad mode.
        /// </summary>
        object VIDEO_MODE_QUAD_PB_OnPush_5 ( Object __EventInfo__ ) 
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
                
                __context__.SourceCodeLine = 550;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( MODULE_READY == 1 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 552;
                    TO_MIDRA [ 1]  .UpdateValue ( "2SGswm"  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 556;
                    MESSAGE_TXT [ 1]  .UpdateValue ( "Module not initialized"  ) ; 
                    } 
                
                
                }
                
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
                return this;
                }
        
        /// <summary>
        /// Sends 1GCtal only if three checks pass in order: the refresh has completed, CMD_SET_VER
        /// is above 1, and TAKE_AVAILABLE_FB is high. The first check that fails picks the message
        /// written to MESSAGE_TXT.
        /// </summary>
        object TAKE_ALL_PB_OnPush_6 ( Object __EventInfo__ ) 
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
                
                __context__.SourceCodeLine = 563;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( MODULE_READY == 1 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 565;
                    // A command set version of 0 or 1 fails this test and leads to the firmware
                    // message below.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CMD_SET_VER.Value > 1 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 567;
                        // TAKE_AVAILABLE_FB is an input driven from outside this module; only its
                        // level at the moment of the push matters.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TAKE_AVAILABLE_FB.Value == 1))  ) ) 
                            { 
                            __context__.SourceCodeLine = 569;
                            TO_MIDRA [ 1]  .UpdateValue ( "1GCtal"  ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 574;
                            MESSAGE_TXT [ 1]  .UpdateValue ( "Take not available on one ore more screens"  ) ; 
                            } 
                        
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 580;
                        MESSAGE_TXT [ 1]  .UpdateValue ( "Take All not available with this command set. Firmware upgrade needed."  ) ; 
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 585;
                    MESSAGE_TXT [ 1]  .UpdateValue ( "Module not initialized"  ) ; 
                    } 
                
                
                }
                
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
                return this;
                }
        
        /// <summary>
        /// Toggles quick frame all: with QUICK_FRAME_ALL_FB at 0 it sends 1CTqfl, otherwise 0CTqfl.
        /// Only the CTqfl reply updates the feedback, so two pushes before that reply send the same
        /// command.
        /// </summary>
        object QUICK_FRAME_ALL_PB_OnPush_7 ( Object __EventInfo__ ) 
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
                
                __context__.SourceCodeLine = 592;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( MODULE_READY == 1 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 594;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CMD_SET_VER.Value > 1 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 596;
                        // Reads the last reported state, not the last command sent.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (QUICK_FRAME_ALL_FB.Value == 0))  ) ) 
                            { 
                            __context__.SourceCodeLine = 598;
                            TO_MIDRA [ 1]  .UpdateValue ( "1CTqfl"  ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 602;
                            TO_MIDRA [ 1]  .UpdateValue ( "0CTqfl"  ) ; 
                            } 
                        
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 608;
                        MESSAGE_TXT [ 1]  .UpdateValue ( "Quick Frame All not available with this command set. Firmware upgrade needed."  ) ; 
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 613;
                    MESSAGE_TXT [ 1]  .UpdateValue ( "Module not initialized"  ) ; 
                    } 
                
                
                }
                
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
                return this;
                }
        
        /// <summary>
        /// Toggles freeze all the same way from FREEZE_ALL_FB, sending 1GCfra or 0GCfra, behind the
        /// same ready and command-set checks.
        /// </summary>
        object FREEZE_ALL_PB_OnPush_8 ( Object __EventInfo__ ) 
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
                
                __context__.SourceCodeLine = 620;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( MODULE_READY == 1 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 622;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CMD_SET_VER.Value > 1 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 624;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (FREEZE_ALL_FB.Value == 0))  ) ) 
                            { 
                            __context__.SourceCodeLine = 626;
                            TO_MIDRA [ 1]  .UpdateValue ( "1GCfra"  ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 630;
                            TO_MIDRA [ 1]  .UpdateValue ( "0GCfra"  ) ; 
                            } 
                        
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 636;
                        MESSAGE_TXT [ 1]  .UpdateValue ( "Freeze All not available with this command set. Firmware upgrade needed."  ) ; 
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 641;
                    MESSAGE_TXT [ 1]  .UpdateValue ( "Module not initialized"  ) ; 
                    } 
                
                
                }
                
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
                return this;
                }
        
        /// <summary>
        /// Sends one text holding three queries, SYpig, SBsta and *, after a refresh has completed.
        /// Before that, a push does nothing and writes no message.
        /// </summary>
        object PING_OnPush_9 ( Object __EventInfo__ ) 
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
                
                __context__.SourceCodeLine = 648;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( MODULE_READY == 1 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 649;
                    TO_MIDRA [ 1]  .UpdateValue ( "SYpigSBsta*"  ) ; 
                    }
                
                
                }
                
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
                return this;
                }
        
        /// <summary>
        /// Entry point for every serial change on FROM_MIDRA. When no drain is running it parses
        /// the buffer. When one is running it returns at once, and the running loop, which searches
        /// the buffer again after each line, handles the new data.
        /// </summary>
        object FROM_MIDRA_OnChange_10 ( Object __EventInfo__ ) 
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
                
                __context__.SourceCodeLine = 655;
                // 0 means no drain is running.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TRAITE_BUFFER_IN_PROGRESS == 0 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 656;
                    // Passes this handler's execution context along. TRAITE_RX clears the flag
                    // once no full line remains.
                    TRAITE_RX (  __context__  ) ; 
                    }
                
                
                }
                
                // A parse that fails part-way clears its busy flag, so the next change parses again.
                catch(Exception e) { TRAITE_BUFFER_IN_PROGRESS = (ushort) ( 0 ) ; ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
                return this;
                }
        
        /// <summary>
        /// Builds every signal, registers each under its index constant, then attaches the
        /// handlers. Handlers are attached last, after all the outputs they write exist.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM( this );
            
            // Working strings with fixed capacities: 250 characters here, 50 for a reply line and
            // 1000 for TRASH.
            REFRESH_DATA_TO_SEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 250, this );
            
            STRING_TO_PARSE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 50, this );
            
            TRASH  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 1000, this );
            
            LEFT_PART_NAME  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 16, this );
            RIGHT_PART_NAME  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 16, this );
            // Three 16-character strings, each created separately in the loop.
            MEM_DEVICE_NAME  = new CrestronString[ 3 ];
            for( uint i = 0; i < 3; i++ )
            {
                MEM_DEVICE_NAME [i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 16, this );
            }
            
            
            // Each input is built with its index constant and added to m_DigitalInputList under
            // the same key.
            REFRESH_ALL = new DigitalInput( REFRESH_ALL__DigitalInput__, this );
            m_DigitalInputList.Add( REFRESH_ALL__DigitalInput__, REFRESH_ALL );
            
            PING = new DigitalInput( PING__DigitalInput__, this );
            m_DigitalInputList.Add( PING__DigitalInput__, PING );
            
            SHUTDOWN_PB = new DigitalInput( SHUTDOWN_PB__DigitalInput__, this );
            m_DigitalInputList.Add( SHUTDOWN_PB__DigitalInput__, SHUTDOWN_PB );
            
            WAKE_UP_PB = new DigitalInput( WAKE_UP_PB__DigitalInput__, this );
            m_DigitalInputList.Add( WAKE_UP_PB__DigitalInput__, WAKE_UP_PB );
            
            VIDEO_MODE_MIXER_PB = new DigitalInput( VIDEO_MODE_MIXER_PB__DigitalInput__, this );
            m_DigitalInputList.Add( VIDEO_MODE_MIXER_PB__DigitalInput__, VIDEO_MODE_MIXER_PB );
            
            VIDEO_MODE_MATRIX_PB = new DigitalInput( VIDEO_MODE_MATRIX_PB__DigitalInput__, this );
            m_DigitalInputList.Add( VIDEO_MODE_MATRIX_PB__DigitalInput__, VIDEO_MODE_MATRIX_PB );
            
            VIDEO_MODE_QUAD_PB = new DigitalInput( VIDEO_MODE_QUAD_PB__DigitalInput__, this );
            m_DigitalInputList.Add( VIDEO_MODE_QUAD_PB__DigitalInput__, VIDEO_MODE_QUAD_PB );
            
            TAKE_ALL_PB = new DigitalInput( TAKE_ALL_PB__DigitalInput__, this );
            m_DigitalInputList.Add( TAKE_ALL_PB__DigitalInput__, TAKE_ALL_PB );
            
            TAKE_AVAILABLE_FB = new DigitalInput( TAKE_AVAILABLE_FB__DigitalInput__, this );
            m_DigitalInputList.Add( TAKE_AVAILABLE_FB__DigitalInput__, TAKE_AVAILABLE_FB );
            
            QUICK_FRAME_ALL_PB = new DigitalInput( QUICK_FRAME_ALL_PB__DigitalInput__, this );
            m_DigitalInputList.Add( QUICK_FRAME_ALL_PB__DigitalInput__, QUICK_FRAME_ALL_PB );
            
            FREEZE_ALL_PB = new DigitalInput( FREEZE_ALL_PB__DigitalInput__, this );
            m_DigitalInputList.Add( FREEZE_ALL_PB__DigitalInput__, FREEZE_ALL_PB );
            
            REFRESH_IN_PROGRESS_FB = new DigitalOutput( REFRESH_IN_PROGRESS_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( REFRESH_IN_PROGRESS_FB__DigitalOutput__, REFRESH_IN_PROGRESS_FB );
            
            NEXT_MODULE_REFRESH_OS = new DigitalOutput( NEXT_MODULE_REFRESH_OS__DigitalOutput__, this );
            m_DigitalOutputList.Add( NEXT_MODULE_REFRESH_OS__DigitalOutput__, NEXT_MODULE_REFRESH_OS );
            
            DEVICE_STANDBY_FB = new DigitalOutput( DEVICE_STANDBY_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( DEVICE_STANDBY_FB__DigitalOutput__, DEVICE_STANDBY_FB );
            
            DEVICE_READY_FB = new DigitalOutput( DEVICE_READY_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( DEVICE_READY_FB__DigitalOutput__, DEVICE_READY_FB );
            
            TAKE_ALL_FB = new DigitalOutput( TAKE_ALL_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( TAKE_ALL_FB__DigitalOutput__, TAKE_ALL_FB );
            
            QUICK_FRAME_ALL_FB = new DigitalOutput( QUICK_FRAME_ALL_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( QUICK_FRAME_ALL_FB__DigitalOutput__, QUICK_FRAME_ALL_FB );
            
            FREEZE_ALL_FB = new DigitalOutput( FREEZE_ALL_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( FREEZE_ALL_FB__DigitalOutput__, FREEZE_ALL_FB );
            
            MIXER_MODE_AVAILABLE_FB = new DigitalOutput( MIXER_MODE_AVAILABLE_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( MIXER_MODE_AVAILABLE_FB__DigitalOutput__, MIXER_MODE_AVAILABLE_FB );
            
            MATRIX_MODE_AVAILABLE_FB = new DigitalOutput( MATRIX_MODE_AVAILABLE_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( MATRIX_MODE_AVAILABLE_FB__DigitalOutput__, MATRIX_MODE_AVAILABLE_FB );
            
            MATRIX_MODE_TYPE_BASIC_FB = new DigitalOutput( MATRIX_MODE_TYPE_BASIC_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( MATRIX_MODE_TYPE_BASIC_FB__DigitalOutput__, MATRIX_MODE_TYPE_BASIC_FB );
            
            MATRIX_MODE_TYPE_MEDIUM_FB = new DigitalOutput( MATRIX_MODE_TYPE_MEDIUM_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( MATRIX_MODE_TYPE_MEDIUM_FB__DigitalOutput__, MATRIX_MODE_TYPE_MEDIUM_FB );
            
            MATRIX_MODE_TYPE_COMPLEX_FB = new DigitalOutput( MATRIX_MODE_TYPE_COMPLEX_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( MATRIX_MODE_TYPE_COMPLEX_FB__DigitalOutput__, MATRIX_MODE_TYPE_COMPLEX_FB );
            
            QUAD_MODE_AVAILABLE_FB = new DigitalOutput( QUAD_MODE_AVAILABLE_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( QUAD_MODE_AVAILABLE_FB__DigitalOutput__, QUAD_MODE_AVAILABLE_FB );
            
            ESB_MODE_AVAILABLE_FB = new DigitalOutput( ESB_MODE_AVAILABLE_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( ESB_MODE_AVAILABLE_FB__DigitalOutput__, ESB_MODE_AVAILABLE_FB );
            
            MULTI_ESB_MODE_AVAILABLE_FB = new DigitalOutput( MULTI_ESB_MODE_AVAILABLE_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( MULTI_ESB_MODE_AVAILABLE_FB__DigitalOutput__, MULTI_ESB_MODE_AVAILABLE_FB );
            
            MOSAIC_DISPLAY_AVAILABLE_FB = new DigitalOutput( MOSAIC_DISPLAY_AVAILABLE_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( MOSAIC_DISPLAY_AVAILABLE_FB__DigitalOutput__, MOSAIC_DISPLAY_AVAILABLE_FB );
            
            OSD_AVAILABLE_FB = new DigitalOutput( OSD_AVAILABLE_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( OSD_AVAILABLE_FB__DigitalOutput__, OSD_AVAILABLE_FB );
            
            VIDEO_OUT_AVAILABLE_FB = new DigitalOutput( VIDEO_OUT_AVAILABLE_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( VIDEO_OUT_AVAILABLE_FB__DigitalOutput__, VIDEO_OUT_AVAILABLE_FB );
            
            LAYER_FLIP_AVAILABLE_FB = new DigitalOutput( LAYER_FLIP_AVAILABLE_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( LAYER_FLIP_AVAILABLE_FB__DigitalOutput__, LAYER_FLIP_AVAILABLE_FB );
            
            BACKGROUND_RESIZE_AVAILABLE_FB = new DigitalOutput( BACKGROUND_RESIZE_AVAILABLE_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( BACKGROUND_RESIZE_AVAILABLE_FB__DigitalOutput__, BACKGROUND_RESIZE_AVAILABLE_FB );
            
            FRAME_ONLY_AVAILABLE_FB = new DigitalOutput( FRAME_ONLY_AVAILABLE_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( FRAME_ONLY_AVAILABLE_FB__DigitalOutput__, FRAME_ONLY_AVAILABLE_FB );
            
            // InOutArray is indexed from 1, so element i+1 gets index base plus i; the mixer layer
            // array fills indexes 21 to 28.
            MIXER_MODE_LAYERS_AVAILABLE_FB = new InOutArray<DigitalOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                MIXER_MODE_LAYERS_AVAILABLE_FB[i+1] = new DigitalOutput( MIXER_MODE_LAYERS_AVAILABLE_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( MIXER_MODE_LAYERS_AVAILABLE_FB__DigitalOutput__ + i, MIXER_MODE_LAYERS_AVAILABLE_FB[i+1] );
            }
            
            MATRIX_MODE_LAYERS_AVAILABLE_FB = new InOutArray<DigitalOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                MATRIX_MODE_LAYERS_AVAILABLE_FB[i+1] = new DigitalOutput( MATRIX_MODE_LAYERS_AVAILABLE_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( MATRIX_MODE_LAYERS_AVAILABLE_FB__DigitalOutput__ + i, MATRIX_MODE_LAYERS_AVAILABLE_FB[i+1] );
            }
            
            QUAD_MODE_LAYERS_AVAILABLE_FB = new InOutArray<DigitalOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                QUAD_MODE_LAYERS_AVAILABLE_FB[i+1] = new DigitalOutput( QUAD_MODE_LAYERS_AVAILABLE_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( QUAD_MODE_LAYERS_AVAILABLE_FB__DigitalOutput__ + i, QUAD_MODE_LAYERS_AVAILABLE_FB[i+1] );
            }
            
            SOFT_EDGE_MODE_LAYERS_AVAILABLE_FB = new InOutArray<DigitalOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                SOFT_EDGE_MODE_LAYERS_AVAILABLE_FB[i+1] = new DigitalOutput( SOFT_EDGE_MODE_LAYERS_AVAILABLE_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( SOFT_EDGE_MODE_LAYERS_AVAILABLE_FB__DigitalOutput__ + i, SOFT_EDGE_MODE_LAYERS_AVAILABLE_FB[i+1] );
            }
            
            BORDER_STYLE_AVAILABLE_FB = new InOutArray<DigitalOutput>( 5, this );
            for( uint i = 0; i < 5; i++ )
            {
                BORDER_STYLE_AVAILABLE_FB[i+1] = new DigitalOutput( BORDER_STYLE_AVAILABLE_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( BORDER_STYLE_AVAILABLE_FB__DigitalOutput__ + i, BORDER_STYLE_AVAILABLE_FB[i+1] );
            }
            
            FRAME_TRANSITION_AVAILABLE_FB = new InOutArray<DigitalOutput>( 7, this );
            for( uint i = 0; i < 7; i++ )
            {
                FRAME_TRANSITION_AVAILABLE_FB[i+1] = new DigitalOutput( FRAME_TRANSITION_AVAILABLE_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( FRAME_TRANSITION_AVAILABLE_FB__DigitalOutput__ + i, FRAME_TRANSITION_AVAILABLE_FB[i+1] );
            }
            
            PIP1_TRANSITION_AVAILABLE_FB = new InOutArray<DigitalOutput>( 7, this );
            for( uint i = 0; i < 7; i++ )
            {
                PIP1_TRANSITION_AVAILABLE_FB[i+1] = new DigitalOutput( PIP1_TRANSITION_AVAILABLE_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( PIP1_TRANSITION_AVAILABLE_FB__DigitalOutput__ + i, PIP1_TRANSITION_AVAILABLE_FB[i+1] );
            }
            
            PIP2_TRANSITION_AVAILABLE_FB = new InOutArray<DigitalOutput>( 7, this );
            for( uint i = 0; i < 7; i++ )
            {
                PIP2_TRANSITION_AVAILABLE_FB[i+1] = new DigitalOutput( PIP2_TRANSITION_AVAILABLE_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( PIP2_TRANSITION_AVAILABLE_FB__DigitalOutput__ + i, PIP2_TRANSITION_AVAILABLE_FB[i+1] );
            }
            
            PIP3_TRANSITION_AVAILABLE_FB = new InOutArray<DigitalOutput>( 7, this );
            for( uint i = 0; i < 7; i++ )
            {
                PIP3_TRANSITION_AVAILABLE_FB[i+1] = new DigitalOutput( PIP3_TRANSITION_AVAILABLE_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( PIP3_TRANSITION_AVAILABLE_FB__DigitalOutput__ + i, PIP3_TRANSITION_AVAILABLE_FB[i+1] );
            }
            
            PIP4_TRANSITION_AVAILABLE_FB = new InOutArray<DigitalOutput>( 7, this );
            for( uint i = 0; i < 7; i++ )
            {
                PIP4_TRANSITION_AVAILABLE_FB[i+1] = new DigitalOutput( PIP4_TRANSITION_AVAILABLE_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( PIP4_TRANSITION_AVAILABLE_FB__DigitalOutput__ + i, PIP4_TRANSITION_AVAILABLE_FB[i+1] );
            }
            
            LOGO1_TRANSITION_AVAILABLE_FB = new InOutArray<DigitalOutput>( 7, this );
            for( uint i = 0; i < 7; i++ )
            {
                LOGO1_TRANSITION_AVAILABLE_FB[i+1] = new DigitalOutput( LOGO1_TRANSITION_AVAILABLE_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( LOGO1_TRANSITION_AVAILABLE_FB__DigitalOutput__ + i, LOGO1_TRANSITION_AVAILABLE_FB[i+1] );
            }
            
            LOGO2_TRANSITION_AVAILABLE_FB = new InOutArray<DigitalOutput>( 7, this );
            for( uint i = 0; i < 7; i++ )
            {
                LOGO2_TRANSITION_AVAILABLE_FB[i+1] = new DigitalOutput( LOGO2_TRANSITION_AVAILABLE_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( LOGO2_TRANSITION_AVAILABLE_FB__DigitalOutput__ + i, LOGO2_TRANSITION_AVAILABLE_FB[i+1] );
            }
            
            AUDIO_TRANSITION_AVAILABLE_FB = new InOutArray<DigitalOutput>( 7, this );
            for( uint i = 0; i < 7; i++ )
            {
                AUDIO_TRANSITION_AVAILABLE_FB[i+1] = new DigitalOutput( AUDIO_TRANSITION_AVAILABLE_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( AUDIO_TRANSITION_AVAILABLE_FB__DigitalOutput__ + i, AUDIO_TRANSITION_AVAILABLE_FB[i+1] );
            }
            
            // The one-element mode arrays still go through the loop and are addressed as element 1
            // everywhere else.
            VIDEO_MODE_MIXER_FB = new InOutArray<DigitalOutput>( 1, this );
            for( uint i = 0; i < 1; i++ )
            {
                VIDEO_MODE_MIXER_FB[i+1] = new DigitalOutput( VIDEO_MODE_MIXER_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( VIDEO_MODE_MIXER_FB__DigitalOutput__ + i, VIDEO_MODE_MIXER_FB[i+1] );
            }
            
            VIDEO_MODE_MATRIX_FB = new InOutArray<DigitalOutput>( 1, this );
            for( uint i = 0; i < 1; i++ )
            {
                VIDEO_MODE_MATRIX_FB[i+1] = new DigitalOutput( VIDEO_MODE_MATRIX_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( VIDEO_MODE_MATRIX_FB__DigitalOutput__ + i, VIDEO_MODE_MATRIX_FB[i+1] );
            }
            
            VIDEO_MODE_QUAD_FB = new InOutArray<DigitalOutput>( 1, this );
            for( uint i = 0; i < 1; i++ )
            {
                VIDEO_MODE_QUAD_FB[i+1] = new DigitalOutput( VIDEO_MODE_QUAD_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( VIDEO_MODE_QUAD_FB__DigitalOutput__ + i, VIDEO_MODE_QUAD_FB[i+1] );
            }
            
            OUTPUT_HDCP_WARNING_FB = new InOutArray<DigitalOutput>( 2, this );
            for( uint i = 0; i < 2; i++ )
            {
                OUTPUT_HDCP_WARNING_FB[i+1] = new DigitalOutput( OUTPUT_HDCP_WARNING_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( OUTPUT_HDCP_WARNING_FB__DigitalOutput__ + i, OUTPUT_HDCP_WARNING_FB[i+1] );
            }
            
            // Analog outputs go into m_AnalogOutputList and string outputs into
            // m_StringOutputList, both keyed by the shared analog and serial index sequence.
            STANDBY_PROGRESSION = new AnalogOutput( STANDBY_PROGRESSION__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( STANDBY_PROGRESSION__AnalogSerialOutput__, STANDBY_PROGRESSION );
            
            CMD_SET_VER = new AnalogOutput( CMD_SET_VER__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( CMD_SET_VER__AnalogSerialOutput__, CMD_SET_VER );
            
            DEVICE_TYPE__DOLLAR__ = new StringOutput( DEVICE_TYPE__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( DEVICE_TYPE__DOLLAR____AnalogSerialOutput__, DEVICE_TYPE__DOLLAR__ );
            
            CMD_SET_VER__DOLLAR__ = new StringOutput( CMD_SET_VER__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CMD_SET_VER__DOLLAR____AnalogSerialOutput__, CMD_SET_VER__DOLLAR__ );
            
            UPDATER_VER__DOLLAR__ = new StringOutput( UPDATER_VER__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UPDATER_VER__DOLLAR____AnalogSerialOutput__, UPDATER_VER__DOLLAR__ );
            
            SERIAL_NUM__DOLLAR__ = new StringOutput( SERIAL_NUM__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( SERIAL_NUM__DOLLAR____AnalogSerialOutput__, SERIAL_NUM__DOLLAR__ );
            
            RESERVED2__DOLLAR__ = new StringOutput( RESERVED2__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( RESERVED2__DOLLAR____AnalogSerialOutput__, RESERVED2__DOLLAR__ );
            
            MESSAGE_TXT = new InOutArray<StringOutput>( 1, this );
            for( uint i = 0; i < 1; i++ )
            {
                MESSAGE_TXT[i+1] = new StringOutput( MESSAGE_TXT__AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( MESSAGE_TXT__AnalogSerialOutput__ + i, MESSAGE_TXT[i+1] );
            }
            
            // TO_MIDRA gets index 8, the last in the sequence.
            TO_MIDRA = new InOutArray<StringOutput>( 1, this );
            for( uint i = 0; i < 1; i++ )
            {
                TO_MIDRA[i+1] = new StringOutput( TO_MIDRA__AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( TO_MIDRA__AnalogSerialOutput__ + i, TO_MIDRA[i+1] );
            }
            
            // The buffer input receives the 5000-character capacity that lets several replies
            // queue up between parses.
            FROM_MIDRA = new InOutArray<BufferInput>( 1, this );
            for( uint i = 0; i < 1; i++ )
            {
                FROM_MIDRA[i+1] = new BufferInput( FROM_MIDRA__AnalogSerialInput__ + i, FROM_MIDRA__AnalogSerialInput__, 5000, this );
                m_StringInputList.Add( FROM_MIDRA__AnalogSerialInput__ + i, FROM_MIDRA[i+1] );
            }
            
            
            // Handlers fire on OnDigitalPush, the rising edge of each input; TAKE_AVAILABLE_FB
            // gets no handler.
            REFRESH_ALL.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESH_ALL_OnPush_0, false ) );
            SHUTDOWN_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( SHUTDOWN_PB_OnPush_1, false ) );
            WAKE_UP_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( WAKE_UP_PB_OnPush_2, false ) );
            VIDEO_MODE_MIXER_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( VIDEO_MODE_MIXER_PB_OnPush_3, false ) );
            VIDEO_MODE_MATRIX_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( VIDEO_MODE_MATRIX_PB_OnPush_4, false ) );
            VIDEO_MODE_QUAD_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( VIDEO_MODE_QUAD_PB_OnPush_5, false ) );
            TAKE_ALL_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( TAKE_ALL_PB_OnPush_6, false ) );
            QUICK_FRAME_ALL_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( QUICK_FRAME_ALL_PB_OnPush_7, false ) );
            FREEZE_ALL_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( FREEZE_ALL_PB_OnPush_8, false ) );
            PING.OnDigitalPush.Add( new InputChangeHandlerWrapper( PING_OnPush_9, false ) );
            for( uint i = 0; i < 1; i++ )
            {
                // Every change on the serial buffer calls FROM_MIDRA_OnChange_10.
                FROM_MIDRA[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( FROM_MIDRA_OnChange_10, false ) );
            }
            
            // Fills the NVRAM attribute list, then exposes the object through NVRAM.
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
            
        }
        
        /// <summary>
        /// Left empty; all setup happens in LogosSplusInitialize.
        /// </summary>
        public override void LogosSimplSharpInitialize()
        {
            
            
        }
        
        /// <summary>
        /// Passes the instance name, reference id and string encoding straight to SplusObject.
        /// </summary>
        public UserModuleClass_MIDRA_GENERAL_V1_11 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
        /// <summary>
        /// Returns 1 for a null reference and 0 otherwise.
        /// </summary>
        public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
        
    }
    
    
}
