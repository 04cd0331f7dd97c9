/*
 * Drives ten video inputs of a device over a serial string link. The inputs are numbered 0–9 in
 * the command and reply text and 1–10 on the signal arrays. Handlers build ASCII commands, often
 * several run together in REFRESH_DATA_TO_SEND, and write them to TO_MIDRA; TRAITE_RX turns each
 * CR LF terminated reply on FROM_MIDRA into the feedback output its keyword names. REFRESH_ALL
 * must finish once before the other handlers act, as only it sets MODULE_READY, and its later
 * stages depend on replies to earlier ones being parsed during its pauses. All handlers share the
 * class's scratch fields, counters and strings.
 */
using System;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronIO;
using Amib.Threading;

using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_MIDRA_IN_VIDEO_V1_11
{
    /// <summary>
    /// Runs as a SIMPL+ module. LogosSplusInitialize creates every signal and string and wires the
    /// handlers, FunctionMain blanks the label and plug outputs, and from then on each push, analog
    /// change or serial change runs its own handler. The nested SplusNVRAM and the __CEvent__ and
    /// __CMutex__ wrappers are declared at the bottom of the class.
    /// </summary>
    public class UserModuleClass_MIDRA_IN_VIDEO_V1_11 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Join numbers for the digital inputs. Each arrayed input takes ten consecutive numbers
        /// from its base, so REFRESH_ALL is 0, the check buttons are 1–10, the auto-setting buttons
        /// 11–20, the auto-center buttons 21–30 and the freeze buttons 31–40.
        /// </summary>
        const uint REFRESH_ALL__DigitalInput__ = 0;
        const uint CHECK_INPUT_INFOS_PB__DigitalInput__ = 1;
        const uint IN_AUTO_SETTING_PB__DigitalInput__ = 11;
        const uint IN_AUTO_CENTER_PB__DigitalInput__ = 21;
        const uint IN_FREEZE_PB__DigitalInput__ = 31;
        /// <summary>
        /// Analog and serial inputs share one numbering: IN_PLUG_SELECT occupies 0–9 and the
        /// FROM_MIDRA buffer sits at 10, directly after it.
        /// </summary>
        const uint IN_PLUG_SELECT__AnalogSerialInput__ = 0;
        const uint FROM_MIDRA__AnalogSerialInput__ = 10;
        /// <summary>
        /// Digital output joins. The two single outputs take 0 and 1, then each ten-element
        /// feedback array starts ten above the previous one, from 2–11 for IN_AVAILABLE_FB up to
        /// 102–111 for IN_FREEZE_FB.
        /// </summary>
        const uint REFRESH_IN_PROGRESS_FB__DigitalOutput__ = 0;
        const uint NEXT_MODULE_REFRESH_OS__DigitalOutput__ = 1;
        const uint IN_AVAILABLE_FB__DigitalOutput__ = 2;
        const uint IN_PLUG0_AVAILABLE_FB__DigitalOutput__ = 12;
        const uint IN_PLUG1_AVAILABLE_FB__DigitalOutput__ = 22;
        const uint IN_PLUG2_AVAILABLE_FB__DigitalOutput__ = 32;
        const uint IN_PLUG3_AVAILABLE_FB__DigitalOutput__ = 42;
        const uint IN_PLUG4_AVAILABLE_FB__DigitalOutput__ = 52;
        const uint IN_SIGNAL_DETECTED_FB__DigitalOutput__ = 62;
        const uint IN_AUTO_SETTING_FB__DigitalOutput__ = 72;
        const uint IN_AUTO_CENTER_FB__DigitalOutput__ = 82;
        const uint IN_HDCP_FB__DigitalOutput__ = 92;
        const uint IN_FREEZE_FB__DigitalOutput__ = 102;
        /// <summary>
        /// Analog and serial outputs also share one numbering: six ten-wide analog blocks fill
        /// 0–59, the format names take 60–69, and MESSAGE_TXT and TO_MIDRA, being single-element
        /// arrays, take 70 and 71.
        /// </summary>
        const uint IN_ACTIVE_PLUG_FB__AnalogSerialOutput__ = 0;
        const uint IN_SIGNAL_FORMAT_FB__AnalogSerialOutput__ = 10;
        const uint IN_SIGNAL_WIDTH_FB__AnalogSerialOutput__ = 20;
        const uint IN_SIGNAL_HEIGHT_FB__AnalogSerialOutput__ = 30;
        const uint AUTO_CENTER_PROGRESS_FB__AnalogSerialOutput__ = 40;
        const uint AUTO_SETTING_PROGRESS_FB__AnalogSerialOutput__ = 50;
        const uint IN_FORMAT_NAME_FB__AnalogSerialOutput__ = 60;
        const uint MESSAGE_TXT__AnalogSerialOutput__ = 70;
        const uint TO_MIDRA__AnalogSerialOutput__ = 71;
        
        DigitalInput REFRESH_ALL;
        /// <summary>
        /// All arrayed signals are one-based InOutArray collections of ten elements. Element n
        /// stands for input n − 1 in the command and reply strings, which is why the handlers
        /// subtract 1 from the array index and the parser adds 1 to the number it reads.
        /// </summary>
        InOutArray<DigitalInput> CHECK_INPUT_INFOS_PB;
        InOutArray<DigitalInput> IN_AUTO_SETTING_PB;
        InOutArray<DigitalInput> IN_AUTO_CENTER_PB;
        InOutArray<DigitalInput> IN_FREEZE_PB;
        DigitalOutput REFRESH_IN_PROGRESS_FB;
        DigitalOutput NEXT_MODULE_REFRESH_OS;
        /// <summary>
        /// Set to the digit carried by an INava reply. The check, auto-setting, auto-center and
        /// freeze handlers and every stage of the REFRESH_ALL sweep after the first test this
        /// output before they send anything for an input, so an input whose value is 0 gets no
        /// further queries from them.
        /// </summary>
        InOutArray<DigitalOutput> IN_AVAILABLE_FB;
        /// <summary>
        /// One array per plug number 0–4, each holding the availability digit from INpav replies
        /// for that plug. IN_PLUG_SELECT_OnChange_5 reads the array matching the requested plug to
        /// decide whether to send the selection; FunctionMain clears all five to 0.
        /// </summary>
        InOutArray<DigitalOutput> IN_PLUG0_AVAILABLE_FB;
        InOutArray<DigitalOutput> IN_PLUG1_AVAILABLE_FB;
        InOutArray<DigitalOutput> IN_PLUG2_AVAILABLE_FB;
        InOutArray<DigitalOutput> IN_PLUG3_AVAILABLE_FB;
        InOutArray<DigitalOutput> IN_PLUG4_AVAILABLE_FB;
        InOutArray<DigitalOutput> IN_SIGNAL_DETECTED_FB;
        InOutArray<DigitalOutput> IN_AUTO_SETTING_FB;
        InOutArray<DigitalOutput> IN_AUTO_CENTER_FB;
        InOutArray<DigitalOutput> IN_HDCP_FB;
        InOutArray<DigitalOutput> IN_FREEZE_FB;
        /// <summary>
        /// The requested plug number per input. Only the values 0–4 select one of the five plug
        /// availability arrays; any other value leaves the availability at 0 and the handler
        /// refuses it.
        /// </summary>
        InOutArray<AnalogInput> IN_PLUG_SELECT;
        /// <summary>
        /// Holds the active plug reported by INplg replies. Every information query built for an
        /// input embeds this value as its second field, so the queries carry whatever plug was last
        /// reported; the sweep fetches it in its second stage, before the stages that embed it.
        /// </summary>
        InOutArray<AnalogOutput> IN_ACTIVE_PLUG_FB;
        InOutArray<AnalogOutput> IN_SIGNAL_FORMAT_FB;
        InOutArray<AnalogOutput> IN_SIGNAL_WIDTH_FB;
        InOutArray<AnalogOutput> IN_SIGNAL_HEIGHT_FB;
        /// <summary>
        /// Progress outputs carry the reported percentage multiplied by 655, so 100 becomes 65500,
        /// close to the 65535 top of the analog range.
        /// </summary>
        InOutArray<AnalogOutput> AUTO_CENTER_PROGRESS_FB;
        InOutArray<AnalogOutput> AUTO_SETTING_PROGRESS_FB;
        /// <summary>
        /// Carries the label assembled in MEM_IN_NAME; both use the same one-based index, element n
        /// for input n − 1.
        /// </summary>
        InOutArray<StringOutput> IN_FORMAT_NAME_FB;
        InOutArray<StringOutput> MESSAGE_TXT;
        /// <summary>
        /// Single-element string arrays; every command goes out through TO_MIDRA[1] and every
        /// status text through MESSAGE_TXT[1], so each new string replaces the previous value on
        /// that output.
        /// </summary>
        InOutArray<StringOutput> TO_MIDRA;
        /// <summary>
        /// Receives the device replies into one buffer of up to 5000 characters, which TRAITE_RX
        /// consumes line by line.
        /// </summary>
        InOutArray<BufferInput> FROM_MIDRA;
        /// <summary>
        /// 0 until a REFRESH_ALL sweep completes, and 0 again during every sweep. The check,
        /// auto-setting, auto-center, freeze and plug-select handlers only report "Module not
        /// initialized" while it is 0.
        /// </summary>
        ushort MODULE_READY = 0;
        /// <summary>
        /// Input picked by the last push or change, written by each handler before use. The freeze
        /// handler keeps it one-based; the others store the zero-based wire number.
        /// </summary>
        ushort ASKED_INPUT = 0;
        /// <summary>
        /// Loop counter shared by all five stages of the REFRESH_ALL sweep; each stage restarts it
        /// at 0.
        /// </summary>
        ushort REFRESH_INPUT_COUNT = 0;
        /// <summary>
        /// Loop counter for FunctionMain, running 1–10 over the array elements.
        /// </summary>
        ushort INIT_INPUT_COUNT = 0;
        /// <summary>
        /// Scratch buffer of 250 characters where several commands are joined end to end before one
        /// write to TO_MIDRA. GET_IN_INFOS, GET_IN_FORMAT_LABEL and the sweep all reuse it, and
        /// each starts by overwriting it.
        /// </summary>
        CrestronString REFRESH_DATA_TO_SEND;
        /// <summary>
        /// 1 while TRAITE_RX is draining the buffer; FROM_MIDRA_OnChange_6 calls TRAITE_RX only
        /// while it is 0.
        /// </summary>
        ushort TRAITE_BUFFER_IN_PROGRESS = 0;
        /// <summary>
        /// Scratch numbers filled from each reply in TRAITE_RX. DATA1 is the input field in every
        /// branch, already one-based in the IScfn branch; the meaning of DATA2 to DATA4 depends on
        /// the branch that matched.
        /// </summary>
        ushort DATA1 = 0;
        ushort DATA2 = 0;
        ushort DATA3 = 0;
        ushort DATA4 = 0;
        /// <summary>
        /// The current reply line, CR LF included, as removed from FROM_MIDRA; it holds up to 50
        /// characters, and the parser consumes it from the front as it reads each field.
        /// </summary>
        CrestronString STRING_TO_PARSE;
        /// <summary>
        /// Receives the text that each Remove call cuts from the front of STRING_TO_PARSE; Atoi
        /// then reads the number from that piece, and keyword pieces are simply overwritten by the
        /// next call.
        /// </summary>
        CrestronString TRASH;
        /// <summary>
        /// Character position 0–15, used as the loop counter in GET_IN_FORMAT_LABEL.
        /// </summary>
        ushort GET_INFOS_COUNT = 0;
        /// <summary>
        /// Label text per input, built one character at a time from IScfn replies.
        /// LogosSplusInitialize creates 25 strings of 16 characters; elements 1–10 are blanked by
        /// FunctionMain and, for inputs 0–9, written by the parser.
        /// </summary>
        CrestronString[] MEM_IN_NAME;
        /// <summary>
        /// Availability of the requested plug, found by IN_PLUG_SELECT_OnChange_5. It starts each
        /// call at 0, so an unmatched plug number counts as unavailable.
        /// </summary>
        ushort PLUG_SEL_AVAILABILITY = 0;
        /// <summary>
        /// Pieces of a label on either side of the insert point, used only by the IScfn branch;
        /// each holds 16 characters like MEM_IN_NAME.
        /// </summary>
        CrestronString LEFT_PART_IN_NAME;
        CrestronString RIGHT_PART_IN_NAME;
        /// <summary>
        /// Nonvolatile storage object; SplusNVRAM declares no fields of its own.
        /// </summary>
        SplusNVRAM _SplusNVRAM;
        /// <summary>
        /// Sends one batch of six information queries for a zero-based input: five status queries
        /// that each carry the input and its current active plug, and a freeze query that carries
        /// only the input. Replies come back later on FROM_MIDRA and are routed by TRAITE_RX to the
        /// matching feedback arrays. Called from CHECK_INPUT_INFOS_PB_OnPush_1 and from the INplg
        /// branch of TRAITE_RX.
        /// </summary>
        private void GET_IN_INFOS (  SplusExecutionContext __context__, ushort INPUT ) 
            { 
            
            __context__.SourceCodeLine = 120;
            // The plug is read from IN_ACTIVE_PLUG_FB at element INPUT + 1, the one-based slot for
            // this input. For input 2 with plug 1 active this line yields "2,1,ISsva", nine
            // characters.
            REFRESH_DATA_TO_SEND  .UpdateValue ( Functions.ItoA (  (int) ( INPUT ) ) + "," + Functions.ItoA (  (int) ( IN_ACTIVE_PLUG_FB[ INPUT + 1 ].Value ) ) + "," + "ISsva"  ) ; 
            __context__.SourceCodeLine = 121;
            // Each further query is appended to the text built so far, so the batch order is
            // presence, format, width, height, HDCP, then freeze.
            REFRESH_DATA_TO_SEND  .UpdateValue ( REFRESH_DATA_TO_SEND + Functions.ItoA (  (int) ( INPUT ) ) + "," + Functions.ItoA (  (int) ( IN_ACTIVE_PLUG_FB[ INPUT + 1 ].Value ) ) + "," + "IScfo"  ) ; 
            __context__.SourceCodeLine = 122;
            REFRESH_DATA_TO_SEND  .UpdateValue ( REFRESH_DATA_TO_SEND + Functions.ItoA (  (int) ( INPUT ) ) + "," + Functions.ItoA (  (int) ( IN_ACTIVE_PLUG_FB[ INPUT + 1 ].Value ) ) + "," + "ISiwi"  ) ; 
            __context__.SourceCodeLine = 123;
            REFRESH_DATA_TO_SEND  .UpdateValue ( REFRESH_DATA_TO_SEND + Functions.ItoA (  (int) ( INPUT ) ) + "," + Functions.ItoA (  (int) ( IN_ACTIVE_PLUG_FB[ INPUT + 1 ].Value ) ) + "," + "ISihe"  ) ; 
            __context__.SourceCodeLine = 124;
            REFRESH_DATA_TO_SEND  .UpdateValue ( REFRESH_DATA_TO_SEND + Functions.ItoA (  (int) ( INPUT ) ) + "," + Functions.ItoA (  (int) ( IN_ACTIVE_PLUG_FB[ INPUT + 1 ].Value ) ) + "," + "IShdc"  ) ; 
            __context__.SourceCodeLine = 125;
            // The freeze query has no plug field, only "input," before its keyword. The whole
            // batch for one input is 5 × 9 + 7 = 52 characters, well inside the 250 that
            // REFRESH_DATA_TO_SEND holds.
            REFRESH_DATA_TO_SEND  .UpdateValue ( REFRESH_DATA_TO_SEND + Functions.ItoA (  (int) ( INPUT ) ) + "," + "INfrz"  ) ; 
            __context__.SourceCodeLine = 126;
            // All six queries go out in one write, run together with no separator between them.
            TO_MIDRA [ 1]  .UpdateValue ( REFRESH_DATA_TO_SEND  ) ; 
            
            }
            
        /// <summary>
        /// Requests the 16 characters of the format label for a zero-based input, positions 0–15,
        /// as one string of IScfn queries on TO_MIDRA. Each reply carries one character code, which
        /// TRAITE_RX places into MEM_IN_NAME and copies to IN_FORMAT_NAME_FB. Uses the shared
        /// counter GET_INFOS_COUNT and overwrites REFRESH_DATA_TO_SEND.
        /// </summary>
        private void GET_IN_FORMAT_LABEL (  SplusExecutionContext __context__, ushort INPUT ) 
            { 
            ushort __FN_FOREND_VAL__1 = (ushort)0;
            ushort __FN_FORSTEP_VAL__1 = (ushort)0;
            
            
            
            __context__.SourceCodeLine = 131;
            // Starts from an empty buffer because the loop only appends to it.
            REFRESH_DATA_TO_SEND  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 132;
            __FN_FORSTEP_VAL__1 = (ushort) ( 1 ) ; 
            __FN_FOREND_VAL__1 = (ushort) ( 15 ) ; 
            // Counts 0 to 15 inclusive. The ushort counter's test against 0 always holds, so only
            // the upper bound ends the loop, after 16 passes.
            for ( GET_INFOS_COUNT  = (ushort) ( 0 ) ; (__FN_FORSTEP_VAL__1 > 0)  ? ( (GET_INFOS_COUNT  >= 0) && (GET_INFOS_COUNT  <= __FN_FOREND_VAL__1) ) : ( (GET_INFOS_COUNT  <= 0) && (GET_INFOS_COUNT  >= __FN_FOREND_VAL__1) ) ; GET_INFOS_COUNT  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 134;
                // Each query is "input,plug,position,IScfn", for example "3,0,12,IScfn". Positions
                // 0–9 give 11 characters and 10–15 give 12, so the full batch is 10 × 11 + 6 × 12
                // = 182 characters.
                REFRESH_DATA_TO_SEND  .UpdateValue ( REFRESH_DATA_TO_SEND + Functions.ItoA (  (int) ( INPUT ) ) + "," + Functions.ItoA (  (int) ( IN_ACTIVE_PLUG_FB[ INPUT + 1 ].Value ) ) + "," + Functions.ItoA (  (int) ( GET_INFOS_COUNT ) ) + ",IScfn"  ) ; 
                __context__.SourceCodeLine = 132;
                } 
            
            __context__.SourceCodeLine = 136;
            // The 16 queries go out as a single write once the loop has built them all.
            TO_MIDRA [ 1]  .UpdateValue ( REFRESH_DATA_TO_SEND  ) ; 
            
            }
            
        /// <summary>
        /// Parses the replies queued in FROM_MIDRA and writes each result to the feedback output
        /// for the input it names. It is entered from FROM_MIDRA_OnChange_6. For an INplg reply
        /// outside a refresh it also sends new queries through GET_IN_INFOS and
        /// GET_IN_FORMAT_LABEL, whose replies arrive as later changes of the same buffer.
        /// </summary>
        private void TRAITE_RX (  SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 141;
            // Raised before reading, so a change event that fires during the loop finds it set and
            // returns without parsing.
            TRAITE_BUFFER_IN_PROGRESS = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 142;
            // Drains every complete reply waiting in the buffer before returning. Each pass
            // removes text up to and including the first CR LF, so one change event can handle
            // several queued replies. Replies are matched by keyword, and the first keyword found
            // wins. Each branch strips the keyword and the first comma, then reads the input
            // number as zero-based. Outputs are one-based, so the value is written at index DATA1
            // + 1. A partial reply without CR LF stays in the buffer until a later change
            // completes it.
            while ( Functions.TestForTrue  ( ( Functions.Find( "\r\n" , FROM_MIDRA[ 1 ] ) ) ) ) 
                { 
                __context__.SourceCodeLine = 145;
                // Remove cuts the buffer through the first CR LF and returns that piece, so
                // STRING_TO_PARSE gets one whole line with its terminator and the buffer keeps the
                // rest.
                STRING_TO_PARSE  .UpdateValue ( Functions.Remove ( "\r\n" , FROM_MIDRA[ 1 ] )  ) ; 
                __context__.SourceCodeLine = 147;
                // INava: input availability. For a line such as "INava3,1" followed by CR LF, the
                // keyword and "3," are cut off, DATA1 becomes 3 and the next character '1' gives
                // 1, so IN_AVAILABLE_FB[4] is set to 1.
                if ( Functions.TestForTrue  ( ( Functions.Find( "INava" , STRING_TO_PARSE ))  ) ) 
                    {
                    __context__.SourceCodeLine = 149;
                    // Remove also discards anything that came before the keyword on the line.
                    TRASH  .UpdateValue ( Functions.Remove ( "INava" , STRING_TO_PARSE )  ) ; 
                    __context__.SourceCodeLine = 150;
                    TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                    __context__.SourceCodeLine = 151;
                    DATA1 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                    __context__.SourceCodeLine = 152;
                    // Only the single character after the comma is read, as its ASCII code minus
                    // 48, so '0' gives 0 and '1' gives 1. A non-digit such as ',' (44) would give
                    // −4, stored in the ushort as 65532.
                    DATA2 = (ushort) ( (Byte( STRING_TO_PARSE , (int)( 1 ) ) - 48) ) ; 
                    __context__.SourceCodeLine = 153;
                    IN_AVAILABLE_FB[ DATA1 + 1] . Value = (ushort) ( DATA2 ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 155;
                    // INpav: availability of one plug of one input. The plug digit is the first
                    // character after the input's comma and the availability digit the third. A
                    // line such as "INpav2,3,1" gives DATA1 2, DATA2 3 and DATA3 1, setting
                    // IN_PLUG3_AVAILABLE_FB[3] to 1.
                    if ( Functions.TestForTrue  ( ( Functions.Find( "INpav" , STRING_TO_PARSE ))  ) ) 
                        {
                        __context__.SourceCodeLine = 157;
                        TRASH  .UpdateValue ( Functions.Remove ( "INpav" , STRING_TO_PARSE )  ) ; 
                        __context__.SourceCodeLine = 158;
                        TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                        __context__.SourceCodeLine = 159;
                        DATA1 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                        __context__.SourceCodeLine = 160;
                        DATA2 = (ushort) ( (Byte( STRING_TO_PARSE , (int)( 1 ) ) - 48) ) ; 
                        __context__.SourceCodeLine = 161;
                        // Position 3 skips the comma at position 2, so both fields must be single
                        // characters for the positions to line up.
                        DATA3 = (ushort) ( (Byte( STRING_TO_PARSE , (int)( 3 ) ) - 48) ) ; 
                        __context__.SourceCodeLine = 162;
                        // The plug digit picks one of five arrays; a DATA2 outside 0–4 matches no
                        // branch, and the reply changes no output.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DATA2 == 0))  ) ) 
                            { 
                            __context__.SourceCodeLine = 164;
                            IN_PLUG0_AVAILABLE_FB[ DATA1 + 1] . Value = (ushort) ( DATA3 ) ; 
                            } 
                        
                        else if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DATA2 == 1))  ) ) 
                            { 
                            __context__.SourceCodeLine = 165;
                            IN_PLUG1_AVAILABLE_FB[ DATA1 + 1] . Value = (ushort) ( DATA3 ) ; 
                            } 
                        
                        else if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DATA2 == 2))  ) ) 
                            { 
                            __context__.SourceCodeLine = 166;
                            IN_PLUG2_AVAILABLE_FB[ DATA1 + 1] . Value = (ushort) ( DATA3 ) ; 
                            } 
                        
                        else if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DATA2 == 3))  ) ) 
                            { 
                            __context__.SourceCodeLine = 167;
                            IN_PLUG3_AVAILABLE_FB[ DATA1 + 1] . Value = (ushort) ( DATA3 ) ; 
                            } 
                        
                        else if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DATA2 == 4))  ) ) 
                            {
                            __context__.SourceCodeLine = 168;
                            IN_PLUG4_AVAILABLE_FB[ DATA1 + 1] . Value = (ushort) ( DATA3 ) ; 
                            }
                        
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 171;
                        // INplg: active plug. The plug digit after the input's comma goes to
                        // IN_ACTIVE_PLUG_FB, so a line such as "INplg1,2" sets element 2 to 2.
                        if ( Functions.TestForTrue  ( ( Functions.Find( "INplg" , STRING_TO_PARSE ))  ) ) 
                            {
                            __context__.SourceCodeLine = 173;
                            TRASH  .UpdateValue ( Functions.Remove ( "INplg" , STRING_TO_PARSE )  ) ; 
                            __context__.SourceCodeLine = 174;
                            TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                            __context__.SourceCodeLine = 175;
                            DATA1 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                            __context__.SourceCodeLine = 176;
                            DATA2 = (ushort) ( (Byte( STRING_TO_PARSE , (int)( 1 ) ) - 48) ) ; 
                            __context__.SourceCodeLine = 177;
                            IN_ACTIVE_PLUG_FB[ DATA1 + 1] . Value = (ushort) ( DATA2 ) ; 
                            __context__.SourceCodeLine = 178;
                            // Outside a sweep or check, a plug report is followed at once by fresh
                            // queries for that input. GET_IN_INFOS reads IN_ACTIVE_PLUG_FB, which
                            // was written just above, so the queries carry the new plug. While
                            // REFRESH_IN_PROGRESS_FB is 1, the sweep sends these queries itself in
                            // its later stages.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (REFRESH_IN_PROGRESS_FB.Value == 0))  ) ) 
                                { 
                                __context__.SourceCodeLine = 180;
                                GET_IN_INFOS (  __context__ , (ushort)( DATA1 ) ) ; 
                                __context__.SourceCodeLine = 181;
                                GET_IN_FORMAT_LABEL (  __context__ , (ushort)( DATA1 ) ) ; 
                                } 
                            
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 184;
                            // ISsva: signal detected. The character after the input's comma is
                            // read into DATA2 but not used; the third character, after the second
                            // comma, becomes the output, so "ISsva0,2,1" sets
                            // IN_SIGNAL_DETECTED_FB[1] to 1.
                            if ( Functions.TestForTrue  ( ( Functions.Find( "ISsva" , STRING_TO_PARSE ))  ) ) 
                                {
                                __context__.SourceCodeLine = 186;
                                TRASH  .UpdateValue ( Functions.Remove ( "ISsva" , STRING_TO_PARSE )  ) ; 
                                __context__.SourceCodeLine = 187;
                                TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                __context__.SourceCodeLine = 188;
                                DATA1 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                __context__.SourceCodeLine = 189;
                                DATA2 = (ushort) ( (Byte( STRING_TO_PARSE , (int)( 1 ) ) - 48) ) ; 
                                __context__.SourceCodeLine = 190;
                                DATA3 = (ushort) ( (Byte( STRING_TO_PARSE , (int)( 3 ) ) - 48) ) ; 
                                __context__.SourceCodeLine = 191;
                                IN_SIGNAL_DETECTED_FB[ DATA1 + 1] . Value = (ushort) ( DATA3 ) ; 
                                }
                            
                            else 
                                {
                                __context__.SourceCodeLine = 193;
                                // IScfo: signal format number, read as a full number rather than a
                                // single digit.
                                if ( Functions.TestForTrue  ( ( Functions.Find( "IScfo" , STRING_TO_PARSE ))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 195;
                                    TRASH  .UpdateValue ( Functions.Remove ( "IScfo" , STRING_TO_PARSE )  ) ; 
                                    __context__.SourceCodeLine = 196;
                                    TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                    __context__.SourceCodeLine = 197;
                                    DATA1 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                    __context__.SourceCodeLine = 198;
                                    // The second comma-terminated field, read into DATA2, is not
                                    // used for the output.
                                    TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                    __context__.SourceCodeLine = 199;
                                    DATA2 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                    __context__.SourceCodeLine = 200;
                                    // Atoi takes the number from what remains of the line, so the
                                    // CR LF left at its end does not affect the value.
                                    DATA3 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                    __context__.SourceCodeLine = 201;
                                    IN_SIGNAL_FORMAT_FB[ DATA1 + 1] . Value = (ushort) ( DATA3 ) ; 
                                    }
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 203;
                                    // ISiwi: signal width. A line such as "ISiwi4,0,1920" with CR
                                    // LF gives DATA1 4 and DATA3 1920, so IN_SIGNAL_WIDTH_FB[5]
                                    // reads 1920.
                                    if ( Functions.TestForTrue  ( ( Functions.Find( "ISiwi" , STRING_TO_PARSE ))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 205;
                                        TRASH  .UpdateValue ( Functions.Remove ( "ISiwi" , STRING_TO_PARSE )  ) ; 
                                        __context__.SourceCodeLine = 206;
                                        TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                        __context__.SourceCodeLine = 207;
                                        DATA1 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                        __context__.SourceCodeLine = 208;
                                        TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                        __context__.SourceCodeLine = 209;
                                        DATA2 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                        __context__.SourceCodeLine = 210;
                                        DATA3 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                        __context__.SourceCodeLine = 211;
                                        IN_SIGNAL_WIDTH_FB[ DATA1 + 1] . Value = (ushort) ( DATA3 ) ; 
                                        }
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 213;
                                        // ISihe: signal height, parsed the same way as the width;
                                        // "ISihe4,0,1080" puts 1080 in IN_SIGNAL_HEIGHT_FB[5].
                                        if ( Functions.TestForTrue  ( ( Functions.Find( "ISihe" , STRING_TO_PARSE ))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 215;
                                            TRASH  .UpdateValue ( Functions.Remove ( "ISihe" , STRING_TO_PARSE )  ) ; 
                                            __context__.SourceCodeLine = 216;
                                            TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                            __context__.SourceCodeLine = 217;
                                            DATA1 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                            __context__.SourceCodeLine = 218;
                                            TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                            __context__.SourceCodeLine = 219;
                                            DATA2 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                            __context__.SourceCodeLine = 220;
                                            DATA3 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                            __context__.SourceCodeLine = 221;
                                            IN_SIGNAL_HEIGHT_FB[ DATA1 + 1] . Value = (ushort) ( DATA3 ) ; 
                                            }
                                        
                                        else 
                                            {
                                            __context__.SourceCodeLine = 223;
                                            // IScfn: one character of the format label. The four
                                            // fields are input, plug, position and character code.
                                            // Input and position are both made one-based here, so
                                            // DATA1 indexes MEM_IN_NAME and IN_FORMAT_NAME_FB
                                            // directly, without the + 1 the other branches use.
                                            if ( Functions.TestForTrue  ( ( Functions.Find( "IScfn" , STRING_TO_PARSE ))  ) ) 
                                                {
                                                __context__.SourceCodeLine = 225;
                                                TRASH  .UpdateValue ( Functions.Remove ( "IScfn" , STRING_TO_PARSE )  ) ; 
                                                __context__.SourceCodeLine = 226;
                                                TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                                __context__.SourceCodeLine = 227;
                                                DATA1 = (ushort) ( (Functions.Atoi( TRASH ) + 1) ) ; 
                                                __context__.SourceCodeLine = 228;
                                                TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                                __context__.SourceCodeLine = 229;
                                                DATA2 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                                __context__.SourceCodeLine = 230;
                                                TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                                __context__.SourceCodeLine = 231;
                                                // Position 0 becomes DATA3 1, the first character of
                                                // the label; position 15 becomes 16, the last that
                                                // MEM_IN_NAME holds.
                                                DATA3 = (ushort) ( (Functions.Atoi( TRASH ) + 1) ) ; 
                                                __context__.SourceCodeLine = 232;
                                                // The character code runs up to the CR, so TRASH
                                                // ends with that CR and Atoi reads the code before
                                                // it. The LF stays in STRING_TO_PARSE and is
                                                // overwritten by the next line.
                                                TRASH  .UpdateValue ( Functions.Remove ( "\x0D" , STRING_TO_PARSE )  ) ; 
                                                __context__.SourceCodeLine = 233;
                                                DATA4 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                                __context__.SourceCodeLine = 234;
                                                // A code of 0 marks no character. At position 1 it
                                                // means the input has no label, and the text "No
                                                // label" is shown; at any later position the stored
                                                // label is left unchanged, so a label shorter than
                                                // 16 characters simply stops growing.
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DATA4 == 0))  ) ) 
                                                    {
                                                    __context__.SourceCodeLine = 236;
                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DATA3 == 1))  ) ) 
                                                        {
                                                        __context__.SourceCodeLine = 238;
                                                        MEM_IN_NAME [ DATA1]  .UpdateValue ( "No label"  ) ; 
                                                        __context__.SourceCodeLine = 239;
                                                        IN_FORMAT_NAME_FB [ DATA1]  .UpdateValue ( MEM_IN_NAME [ DATA1 ]  ) ; 
                                                        }
                                                    
                                                    } 
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 244;
                                                    // A nonzero code at position 1 starts a new label,
                                                    // discarding whatever an earlier request left in
                                                    // MEM_IN_NAME.
                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DATA3 == 1))  ) ) 
                                                        {
                                                        __context__.SourceCodeLine = 246;
                                                        MEM_IN_NAME [ DATA1]  .UpdateValue ( Functions.Chr (  (int) ( DATA4 ) )  ) ; 
                                                        __context__.SourceCodeLine = 247;
                                                        IN_FORMAT_NAME_FB [ DATA1]  .UpdateValue ( MEM_IN_NAME [ DATA1 ]  ) ; 
                                                        }
                                                    
                                                    else 
                                                        {
                                                        __context__.SourceCodeLine = 251;
                                                        // Inserts the character after the first DATA3
                                                        // characters. When replies come in position order,
                                                        // the label so far is shorter than DATA3, so
                                                        // LEFT_PART_IN_NAME takes all of it and
                                                        // RIGHT_PART_IN_NAME is empty. With "Ab" stored and
                                                        // position 2 (DATA3 3) bringing 'c', Left gives
                                                        // "Ab", Mid from 4 gives nothing, and the label
                                                        // becomes "Abc".
                                                        LEFT_PART_IN_NAME  .UpdateValue ( Functions.Left ( MEM_IN_NAME [ DATA1 ] ,  (int) ( DATA3 ) )  ) ; 
                                                        __context__.SourceCodeLine = 252;
                                                        RIGHT_PART_IN_NAME  .UpdateValue ( Functions.Mid ( MEM_IN_NAME [ DATA1 ] ,  (int) ( (DATA3 + 1) ) , (int) ( 16 ) )  ) ; 
                                                        __context__.SourceCodeLine = 253;
                                                        // The label is rebuilt from the two parts with the
                                                        // new character between them and copied out, so
                                                        // IN_FORMAT_NAME_FB shows the label growing as
                                                        // replies arrive.
                                                        MEM_IN_NAME [ DATA1]  .UpdateValue ( LEFT_PART_IN_NAME + Functions.Chr (  (int) ( DATA4 ) ) + RIGHT_PART_IN_NAME  ) ; 
                                                        __context__.SourceCodeLine = 254;
                                                        IN_FORMAT_NAME_FB [ DATA1]  .UpdateValue ( MEM_IN_NAME [ DATA1 ]  ) ; 
                                                        }
                                                    
                                                    }
                                                
                                                }
                                            
                                            else 
                                                {
                                                __context__.SourceCodeLine = 259;
                                                // IShdc: HDCP status, the number after the second
                                                // comma; "IShdc1,0,1" sets IN_HDCP_FB[2] to 1.
                                                if ( Functions.TestForTrue  ( ( Functions.Find( "IShdc" , STRING_TO_PARSE ))  ) ) 
                                                    {
                                                    __context__.SourceCodeLine = 261;
                                                    TRASH  .UpdateValue ( Functions.Remove ( "IShdc" , STRING_TO_PARSE )  ) ; 
                                                    __context__.SourceCodeLine = 262;
                                                    TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                                    __context__.SourceCodeLine = 263;
                                                    DATA1 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                                    __context__.SourceCodeLine = 264;
                                                    TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                                    __context__.SourceCodeLine = 265;
                                                    DATA2 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                                    __context__.SourceCodeLine = 266;
                                                    DATA3 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                                    __context__.SourceCodeLine = 267;
                                                    IN_HDCP_FB[ DATA1 + 1] . Value = (ushort) ( DATA3 ) ; 
                                                    }
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 269;
                                                    // INasi: auto-setting state for an input. The final
                                                    // number goes to IN_AUTO_SETTING_FB, and the middle
                                                    // field is read but not used.
                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "INasi" , STRING_TO_PARSE ))  ) ) 
                                                        {
                                                        __context__.SourceCodeLine = 271;
                                                        TRASH  .UpdateValue ( Functions.Remove ( "INasi" , STRING_TO_PARSE )  ) ; 
                                                        __context__.SourceCodeLine = 272;
                                                        TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                                        __context__.SourceCodeLine = 273;
                                                        DATA1 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                                        __context__.SourceCodeLine = 274;
                                                        TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                                        __context__.SourceCodeLine = 275;
                                                        DATA2 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                                        __context__.SourceCodeLine = 276;
                                                        DATA3 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                                        __context__.SourceCodeLine = 277;
                                                        IN_AUTO_SETTING_FB[ DATA1 + 1] . Value = (ushort) ( DATA3 ) ; 
                                                        }
                                                    
                                                    else 
                                                        {
                                                        __context__.SourceCodeLine = 279;
                                                        // INain: auto-center state, parsed like INasi into
                                                        // IN_AUTO_CENTER_FB.
                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "INain" , STRING_TO_PARSE ))  ) ) 
                                                            {
                                                            __context__.SourceCodeLine = 281;
                                                            TRASH  .UpdateValue ( Functions.Remove ( "INain" , STRING_TO_PARSE )  ) ; 
                                                            __context__.SourceCodeLine = 282;
                                                            TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                                            __context__.SourceCodeLine = 283;
                                                            DATA1 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                                            __context__.SourceCodeLine = 284;
                                                            TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                                            __context__.SourceCodeLine = 285;
                                                            DATA2 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                                            __context__.SourceCodeLine = 286;
                                                            DATA3 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                                            __context__.SourceCodeLine = 287;
                                                            IN_AUTO_CENTER_FB[ DATA1 + 1] . Value = (ushort) ( DATA3 ) ; 
                                                            __context__.SourceCodeLine = 288;
                                                            // A 0 state also zeroes AUTO_CENTER_PROGRESS_FB, so
                                                            // that output does not keep the last reported
                                                            // progress once auto-center reports 0.
                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DATA3 == 0))  ) ) 
                                                                {
                                                                __context__.SourceCodeLine = 289;
                                                                AUTO_CENTER_PROGRESS_FB[ DATA1 + 1] . Value = (ushort) ( 0 ) ; 
                                                                }
                                                            
                                                            }
                                                        
                                                        else 
                                                            {
                                                            __context__.SourceCodeLine = 291;
                                                            // INaip: auto-center progress, given as the number
                                                            // after the second comma.
                                                            if ( Functions.TestForTrue  ( ( Functions.Find( "INaip" , STRING_TO_PARSE ))  ) ) 
                                                                {
                                                                __context__.SourceCodeLine = 293;
                                                                TRASH  .UpdateValue ( Functions.Remove ( "INaip" , STRING_TO_PARSE )  ) ; 
                                                                __context__.SourceCodeLine = 294;
                                                                TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                                                __context__.SourceCodeLine = 295;
                                                                DATA1 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                                                __context__.SourceCodeLine = 296;
                                                                TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                                                __context__.SourceCodeLine = 297;
                                                                DATA2 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                                                __context__.SourceCodeLine = 298;
                                                                DATA3 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                                                __context__.SourceCodeLine = 299;
                                                                // Scales the percentage to the analog range: 50
                                                                // gives 32750. The product is cast to ushort, so a
                                                                // value above 100 wraps; 101 gives 66155, stored as
                                                                // 619.
                                                                AUTO_CENTER_PROGRESS_FB[ DATA1 + 1] . Value = (ushort) ( (DATA3 * 655) ) ; 
                                                                }
                                                            
                                                            else 
                                                                {
                                                                __context__.SourceCodeLine = 301;
                                                                if ( Functions.TestForTrue  ( ( Functions.Find( "INapi" , STRING_TO_PARSE ))  ) ) 
                                                                    {
                                                                    __context__.SourceCodeLine = 303;
                                                                    TRASH  .UpdateValue ( Functions.Remove ( "INapi" , STRING_TO_PARSE )  ) ; 
                                                                    __context__.SourceCodeLine = 304;
                                                                    TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                                                    __context__.SourceCodeLine = 305;
                                                                    DATA1 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                                                    __context__.SourceCodeLine = 306;
                                                                    TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                                                    __context__.SourceCodeLine = 307;
                                                                    DATA2 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                                                    __context__.SourceCodeLine = 308;
                                                                    DATA3 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                                                    __context__.SourceCodeLine = 309;
                                                                    // The "INapi" reply is auto-setting progress, scaled
                                                                    // the same way as the auto-center progress of "INaip".
                                                                    AUTO_SETTING_PROGRESS_FB[ DATA1 + 1] . Value = (ushort) ( (DATA3 * 655) ) ; 
                                                                    }
                                                                
                                                                else 
                                                                    {
                                                                    __context__.SourceCodeLine = 311;
                                                                    // INfrz: freeze state. This reply has only the input
                                                                    // field before the value, so after the first comma
                                                                    // Atoi reads the rest of the line; "INfrz2,1" sets
                                                                    // IN_FREEZE_FB[3] to 1.
                                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "INfrz" , STRING_TO_PARSE ))  ) ) 
                                                                        {
                                                                        __context__.SourceCodeLine = 313;
                                                                        TRASH  .UpdateValue ( Functions.Remove ( "INfrz" , STRING_TO_PARSE )  ) ; 
                                                                        __context__.SourceCodeLine = 314;
                                                                        TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                                                        __context__.SourceCodeLine = 315;
                                                                        DATA1 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                                                        __context__.SourceCodeLine = 316;
                                                                        DATA2 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                                                        __context__.SourceCodeLine = 317;
                                                                        IN_FREEZE_FB[ DATA1 + 1] . Value = (ushort) ( DATA2 ) ; 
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
                
                __context__.SourceCodeLine = 142;
                } 
            
            __context__.SourceCodeLine = 320;
            // Cleared after every complete reply is parsed (or by FROM_MIDRA_OnChange_6 when a
            // parse fails). Any later serial change starts a new drain.
            TRAITE_BUFFER_IN_PROGRESS = (ushort) ( 0 ) ; 
            
            }
            
        /// <summary>
        /// Runs the full sweep that the gated handlers wait for. It clears MODULE_READY and raises
        /// REFRESH_IN_PROGRESS_FB, queries the inputs in five stages, each a loop over inputs 0–9
        /// with a pause after each write, and then reports completion. Delay counts in hundredths
        /// of a second, and the pauses let FROM_MIDRA_OnChange_6 parse replies, so the
        /// availability, plug and signal outputs that later stages test are filled in. With every
        /// input available and detected, the pauses add up to about 11 seconds.
        /// </summary>
        object REFRESH_ALL_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 329;
                // Cleared first, so buttons and plug selection are refused for the whole sweep. A
                // failure that ends the handler early leaves it at 0 until a later REFRESH_ALL
                // push completes.
                MODULE_READY = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 330;
                // While this output is 1, INplg replies do not trigger GET_IN_INFOS from the
                // parser, since the sweep requests that information itself.
                REFRESH_IN_PROGRESS_FB  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 331;
                MESSAGE_TXT [ 1]  .UpdateValue ( "Module input initializing"  ) ; 
                __context__.SourceCodeLine = 333;
                // The fixed command "SGswm" goes out first, followed by a 5 hundredths pause
                // before the input queries start.
                TO_MIDRA [ 1]  .UpdateValue ( "SGswm"  ) ; 
                __context__.SourceCodeLine = 334;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 336;
                ushort __FN_FOREND_VAL__1 = (ushort)9;
                ushort __FN_FORSTEP_VAL__1 = (ushort)1;
                // Stage 1 asks, for every input 0–9, whether the input is available and whether
                // each of its plugs 0–4 is available.
                for ( REFRESH_INPUT_COUNT  = (ushort) ( 0 ) ; (__FN_FORSTEP_VAL__1 > 0)  ? ( (REFRESH_INPUT_COUNT  >= 0) && (REFRESH_INPUT_COUNT  <= __FN_FOREND_VAL__1) ) : ( (REFRESH_INPUT_COUNT  <= 0) && (REFRESH_INPUT_COUNT  >= __FN_FOREND_VAL__1) ) ; REFRESH_INPUT_COUNT  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 338;
                    // Each batch begins by overwriting REFRESH_DATA_TO_SEND with the availability
                    // query "input,INava".
                    REFRESH_DATA_TO_SEND  .UpdateValue ( Functions.ItoA (  (int) ( REFRESH_INPUT_COUNT ) ) + ",INava"  ) ; 
                    __context__.SourceCodeLine = 339;
                    // Each plug query is "input,plug,INpav"; with the INava query first, one
                    // input's batch is 7 + 5 × 9 = 52 characters.
                    REFRESH_DATA_TO_SEND  .UpdateValue ( REFRESH_DATA_TO_SEND + Functions.ItoA (  (int) ( REFRESH_INPUT_COUNT ) ) + ",0," + "INpav"  ) ; 
                    __context__.SourceCodeLine = 340;
                    REFRESH_DATA_TO_SEND  .UpdateValue ( REFRESH_DATA_TO_SEND + Functions.ItoA (  (int) ( REFRESH_INPUT_COUNT ) ) + ",1," + "INpav"  ) ; 
                    __context__.SourceCodeLine = 341;
                    REFRESH_DATA_TO_SEND  .UpdateValue ( REFRESH_DATA_TO_SEND + Functions.ItoA (  (int) ( REFRESH_INPUT_COUNT ) ) + ",2," + "INpav"  ) ; 
                    __context__.SourceCodeLine = 342;
                    REFRESH_DATA_TO_SEND  .UpdateValue ( REFRESH_DATA_TO_SEND + Functions.ItoA (  (int) ( REFRESH_INPUT_COUNT ) ) + ",3," + "INpav"  ) ; 
                    __context__.SourceCodeLine = 343;
                    REFRESH_DATA_TO_SEND  .UpdateValue ( REFRESH_DATA_TO_SEND + Functions.ItoA (  (int) ( REFRESH_INPUT_COUNT ) ) + ",4," + "INpav"  ) ; 
                    __context__.SourceCodeLine = 345;
                    // One write per input carries all six stage-1 queries together.
                    TO_MIDRA [ 1]  .UpdateValue ( REFRESH_DATA_TO_SEND  ) ; 
                    __context__.SourceCodeLine = 346;
                    // A quarter-second pause per input, 2.5 seconds for the stage, before the next
                    // batch overwrites REFRESH_DATA_TO_SEND.
                    Functions.Delay (  (int) ( 25 ) ) ; 
                    __context__.SourceCodeLine = 336;
                    } 
                
                __context__.SourceCodeLine = 349;
                __FN_FOREND_VAL__1 = (ushort)9;
                __FN_FORSTEP_VAL__1 = (ushort)1;
                // Stage 2 asks the active plug of every input that stage 1 reported as available;
                // inputs still at 0 are skipped without a pause.
                for ( REFRESH_INPUT_COUNT  = (ushort) ( 0 ) ; (__FN_FORSTEP_VAL__1 > 0)  ? ( (REFRESH_INPUT_COUNT  >= 0) && (REFRESH_INPUT_COUNT  <= __FN_FOREND_VAL__1) ) : ( (REFRESH_INPUT_COUNT  <= 0) && (REFRESH_INPUT_COUNT  >= __FN_FOREND_VAL__1) ) ; REFRESH_INPUT_COUNT  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 351;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IN_AVAILABLE_FB[ REFRESH_INPUT_COUNT + 1].Value == 1))  ) ) 
                        { 
                        __context__.SourceCodeLine = 353;
                        // The command is "input,INplg", with nothing between the comma and the
                        // keyword, unlike IN_PLUG_SELECT_OnChange_5, which places the plug number
                        // there.
                        TO_MIDRA [ 1]  .UpdateValue ( Functions.ItoA (  (int) ( REFRESH_INPUT_COUNT ) ) + "," + "INplg"  ) ; 
                        __context__.SourceCodeLine = 354;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 349;
                    } 
                
                __context__.SourceCodeLine = 358;
                __FN_FOREND_VAL__1 = (ushort)9;
                __FN_FORSTEP_VAL__1 = (ushort)1;
                // Stage 3 asks for signal presence on each available input.
                for ( REFRESH_INPUT_COUNT  = (ushort) ( 0 ) ; (__FN_FORSTEP_VAL__1 > 0)  ? ( (REFRESH_INPUT_COUNT  >= 0) && (REFRESH_INPUT_COUNT  <= __FN_FOREND_VAL__1) ) : ( (REFRESH_INPUT_COUNT  <= 0) && (REFRESH_INPUT_COUNT  >= __FN_FOREND_VAL__1) ) ; REFRESH_INPUT_COUNT  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 360;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IN_AVAILABLE_FB[ REFRESH_INPUT_COUNT + 1].Value == 1))  ) ) 
                        { 
                        __context__.SourceCodeLine = 362;
                        // The plug field comes from IN_ACTIVE_PLUG_FB, filled by stage 2's INplg
                        // replies; the buffer is overwritten and sent as a single 9-character
                        // query.
                        REFRESH_DATA_TO_SEND  .UpdateValue ( Functions.ItoA (  (int) ( REFRESH_INPUT_COUNT ) ) + "," + Functions.ItoA (  (int) ( IN_ACTIVE_PLUG_FB[ REFRESH_INPUT_COUNT + 1].Value ) ) + "," + "ISsva"  ) ; 
                        __context__.SourceCodeLine = 363;
                        TO_MIDRA [ 1]  .UpdateValue ( REFRESH_DATA_TO_SEND  ) ; 
                        __context__.SourceCodeLine = 364;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 358;
                    } 
                
                __context__.SourceCodeLine = 368;
                __FN_FOREND_VAL__1 = (ushort)9;
                __FN_FORSTEP_VAL__1 = (ushort)1;
                // Stage 4 covers only inputs that are both available and have a signal, requesting
                // format, width, height, HDCP and freeze in one write.
                for ( REFRESH_INPUT_COUNT  = (ushort) ( 0 ) ; (__FN_FORSTEP_VAL__1 > 0)  ? ( (REFRESH_INPUT_COUNT  >= 0) && (REFRESH_INPUT_COUNT  <= __FN_FOREND_VAL__1) ) : ( (REFRESH_INPUT_COUNT  <= 0) && (REFRESH_INPUT_COUNT  >= __FN_FOREND_VAL__1) ) ; REFRESH_INPUT_COUNT  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 370;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt (IN_AVAILABLE_FB[ REFRESH_INPUT_COUNT + 1].Value == 1)) ) && Functions.TestForTrue  ( ( Functions.BoolToInt (IN_SIGNAL_DETECTED_FB[ REFRESH_INPUT_COUNT + 1].Value == 1)) )))  ) ) 
                        { 
                        __context__.SourceCodeLine = 372;
                        // Only this batch starts with a CR character (code 13) ahead of its first
                        // query; otherwise it matches GET_IN_INFOS without the signal-presence
                        // query.
                        REFRESH_DATA_TO_SEND  .UpdateValue ( Functions.Chr (  (int) ( 13 ) ) + Functions.ItoA (  (int) ( REFRESH_INPUT_COUNT ) ) + "," + Functions.ItoA (  (int) ( IN_ACTIVE_PLUG_FB[ REFRESH_INPUT_COUNT + 1].Value ) ) + "," + "IScfo"  ) ; 
                        __context__.SourceCodeLine = 373;
                        REFRESH_DATA_TO_SEND  .UpdateValue ( REFRESH_DATA_TO_SEND + Functions.ItoA (  (int) ( REFRESH_INPUT_COUNT ) ) + "," + Functions.ItoA (  (int) ( IN_ACTIVE_PLUG_FB[ REFRESH_INPUT_COUNT + 1].Value ) ) + "," + "ISiwi"  ) ; 
                        __context__.SourceCodeLine = 374;
                        REFRESH_DATA_TO_SEND  .UpdateValue ( REFRESH_DATA_TO_SEND + Functions.ItoA (  (int) ( REFRESH_INPUT_COUNT ) ) + "," + Functions.ItoA (  (int) ( IN_ACTIVE_PLUG_FB[ REFRESH_INPUT_COUNT + 1].Value ) ) + "," + "ISihe"  ) ; 
                        __context__.SourceCodeLine = 375;
                        REFRESH_DATA_TO_SEND  .UpdateValue ( REFRESH_DATA_TO_SEND + Functions.ItoA (  (int) ( REFRESH_INPUT_COUNT ) ) + "," + Functions.ItoA (  (int) ( IN_ACTIVE_PLUG_FB[ REFRESH_INPUT_COUNT + 1].Value ) ) + "," + "IShdc"  ) ; 
                        __context__.SourceCodeLine = 376;
                        REFRESH_DATA_TO_SEND  .UpdateValue ( REFRESH_DATA_TO_SEND + Functions.ItoA (  (int) ( REFRESH_INPUT_COUNT ) ) + "," + "INfrz"  ) ; 
                        __context__.SourceCodeLine = 377;
                        TO_MIDRA [ 1]  .UpdateValue ( REFRESH_DATA_TO_SEND  ) ; 
                        __context__.SourceCodeLine = 378;
                        Functions.Delay (  (int) ( 25 ) ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 368;
                    } 
                
                __context__.SourceCodeLine = 382;
                __FN_FOREND_VAL__1 = (ushort)9;
                __FN_FORSTEP_VAL__1 = (ushort)1;
                // Stage 5 requests the 16-character label of every available input, with a 30
                // hundredths pause after each batch of 16 queries.
                for ( REFRESH_INPUT_COUNT  = (ushort) ( 0 ) ; (__FN_FORSTEP_VAL__1 > 0)  ? ( (REFRESH_INPUT_COUNT  >= 0) && (REFRESH_INPUT_COUNT  <= __FN_FOREND_VAL__1) ) : ( (REFRESH_INPUT_COUNT  <= 0) && (REFRESH_INPUT_COUNT  >= __FN_FOREND_VAL__1) ) ; REFRESH_INPUT_COUNT  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 384;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IN_AVAILABLE_FB[ REFRESH_INPUT_COUNT + 1].Value == 1))  ) ) 
                        { 
                        __context__.SourceCodeLine = 386;
                        // GET_IN_FORMAT_LABEL overwrites REFRESH_DATA_TO_SEND and GET_INFOS_COUNT
                        // but not REFRESH_INPUT_COUNT, so the stage loop carries on from where it
                        // was.
                        GET_IN_FORMAT_LABEL (  __context__ , (ushort)( REFRESH_INPUT_COUNT ) ) ; 
                        __context__.SourceCodeLine = 387;
                        Functions.Delay (  (int) ( 30 ) ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 382;
                    } 
                
                __context__.SourceCodeLine = 391;
                // A final one-second pause follows the last stage before completion is reported.
                Functions.Delay (  (int) ( 100 ) ) ; 
                __context__.SourceCodeLine = 392;
                MESSAGE_TXT [ 1]  .UpdateValue ( "Module input initialized"  ) ; 
                __context__.SourceCodeLine = 393;
                // A pulse of one hundredth of a second on NEXT_MODULE_REFRESH_OS marks the end of
                // this sweep to whatever is wired to that output.
                Functions.Pulse ( 1, NEXT_MODULE_REFRESH_OS ) ; 
                __context__.SourceCodeLine = 394;
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 395;
                // REFRESH_IN_PROGRESS_FB drops only after the pulse and a further 10 hundredths
                // pause, and MODULE_READY is set last, which re-enables the gated handlers.
                REFRESH_IN_PROGRESS_FB  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 396;
                MODULE_READY = (ushort) ( 1 ) ; 
                }
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
            }
            
        /// <summary>
        /// Re-queries one input on demand. An available input gets the six-query batch from
        /// GET_IN_INFOS followed by the 16 label queries; an unavailable one gets a message
        /// instead.
        /// </summary>
        object CHECK_INPUT_INFOS_PB_OnPush_1 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 402;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (MODULE_READY == 1))  ) ) 
                    { 
                    __context__.SourceCodeLine = 404;
                    // GetLastModifiedArrayIndex gives the one-based element that was pushed;
                    // subtracting 1 gives the wire number, so button 1 is input 0.
                    ASKED_INPUT = (ushort) ( (Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) - 1) ) ; 
                    __context__.SourceCodeLine = 406;
                    // REFRESH_IN_PROGRESS_FB is held at 1 only while the two batches are written
                    // and is lowered right after, with no pause between.
                    REFRESH_IN_PROGRESS_FB  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 407;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IN_AVAILABLE_FB[ ASKED_INPUT + 1].Value == 1))  ) ) 
                        { 
                        __context__.SourceCodeLine = 409;
                        GET_IN_INFOS (  __context__ , (ushort)( ASKED_INPUT ) ) ; 
                        __context__.SourceCodeLine = 410;
                        GET_IN_FORMAT_LABEL (  __context__ , (ushort)( ASKED_INPUT ) ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 413;
                        MESSAGE_TXT [ 1]  .UpdateValue ( "Input not available"  ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 415;
                    REFRESH_IN_PROGRESS_FB  .Value = (ushort) ( 0 ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 419;
                    MESSAGE_TXT [ 1]  .UpdateValue ( "Module not initialized"  ) ; 
                    } 
                
                }
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
            }
            
        /// <summary>
        /// Starts auto-setting on one input. Button n sends "n−1,1INasi", with the value 1 placed
        /// directly before the keyword; IN_AUTO_SETTING_FB changes only when the device answers
        /// with an INasi reply.
        /// </summary>
        object IN_AUTO_SETTING_PB_OnPush_2 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 426;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (MODULE_READY == 1))  ) ) 
                    { 
                    __context__.SourceCodeLine = 428;
                    ASKED_INPUT = (ushort) ( (Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) - 1) ) ; 
                    __context__.SourceCodeLine = 429;
                    // The output value is used directly as the condition, so any nonzero
                    // availability passes, unlike the == 1 test in the check handler.
                    if ( Functions.TestForTrue  ( ( IN_AVAILABLE_FB[ ASKED_INPUT + 1].Value)  ) ) 
                        { 
                        __context__.SourceCodeLine = 431;
                        // For button 4 this sends "3,1INasi".
                        TO_MIDRA [ 1]  .UpdateValue ( Functions.ItoA (  (int) ( ASKED_INPUT ) ) + ",1INasi"  ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 435;
                        MESSAGE_TXT [ 1]  .UpdateValue ( "Input not available"  ) ; 
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 440;
                    MESSAGE_TXT [ 1]  .UpdateValue ( "Module not initialized"  ) ; 
                    } 
                
                }
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
            }
            
        /// <summary>
        /// Starts auto-center on one input by sending "n−1,2INain" for button n, with the same
        /// ready and availability checks as the auto-setting handler. State and progress come back
        /// as INain and INaip replies.
        /// </summary>
        object IN_AUTO_CENTER_PB_OnPush_3 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 446;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (MODULE_READY == 1))  ) ) 
                    { 
                    __context__.SourceCodeLine = 448;
                    ASKED_INPUT = (ushort) ( (Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) - 1) ) ; 
                    __context__.SourceCodeLine = 449;
                    if ( Functions.TestForTrue  ( ( IN_AVAILABLE_FB[ ASKED_INPUT + 1].Value)  ) ) 
                        { 
                        __context__.SourceCodeLine = 451;
                        TO_MIDRA [ 1]  .UpdateValue ( Functions.ItoA (  (int) ( ASKED_INPUT ) ) + ",2INain"  ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 455;
                        MESSAGE_TXT [ 1]  .UpdateValue ( "Input not available"  ) ; 
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 460;
                    MESSAGE_TXT [ 1]  .UpdateValue ( "Module not initialized"  ) ; 
                    } 
                
                }
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
            }
            
        /// <summary>
        /// Toggles freeze on one input. ASKED_INPUT stays one-based here, so the arrays are indexed
        /// by it directly and 1 is subtracted only for the command: button 3 with IN_FREEZE_FB[3]
        /// at 1 sends "2,0INfrz", otherwise "2,1INfrz".
        /// </summary>
        object IN_FREEZE_PB_OnPush_4 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 466;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (MODULE_READY == 1))  ) ) 
                    { 
                    __context__.SourceCodeLine = 468;
                    ASKED_INPUT = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                    __context__.SourceCodeLine = 469;
                    if ( Functions.TestForTrue  ( ( IN_AVAILABLE_FB[ ASKED_INPUT ].Value)  ) ) 
                        { 
                        __context__.SourceCodeLine = 471;
                        // The new state is the opposite of the last INfrz reply stored in
                        // IN_FREEZE_FB; nothing here changes that output, only the reply does.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IN_FREEZE_FB[ ASKED_INPUT ].Value == 1))  ) ) 
                            {
                            __context__.SourceCodeLine = 472;
                            TO_MIDRA [ 1]  .UpdateValue ( Functions.ItoA (  (int) ( (ASKED_INPUT - 1) ) ) + ",0INfrz"  ) ; 
                            }
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 474;
                            TO_MIDRA [ 1]  .UpdateValue ( Functions.ItoA (  (int) ( (ASKED_INPUT - 1) ) ) + ",1INfrz"  ) ; 
                            } 
                        
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 478;
                        MESSAGE_TXT [ 1]  .UpdateValue ( "Input not available"  ) ; 
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 483;
                    MESSAGE_TXT [ 1]  .UpdateValue ( "Module not initialized"  ) ; 
                    } 
                
                }
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
            }
            
        /// <summary>
        /// Selects a plug on one input when its analog value changes. The value picks one of the
        /// five plug availability arrays. If that plug is marked available, "input,plugINplg" is
        /// sent; input 2 set to 3 with IN_PLUG3_AVAILABLE_FB[2] at 1 sends "1,3INplg".
        /// IN_AVAILABLE_FB is not consulted, and IN_ACTIVE_PLUG_FB follows only when the device
        /// answers with an INplg reply.
        /// </summary>
        object IN_PLUG_SELECT_OnChange_5 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 490;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (MODULE_READY == 1))  ) ) 
                    { 
                    __context__.SourceCodeLine = 492;
                    // Analog element n gives input n − 1, as in the push handlers.
                    ASKED_INPUT = (ushort) ( (Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) - 1) ) ; 
                    __context__.SourceCodeLine = 493;
                    PLUG_SEL_AVAILABILITY = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 494;
                    // Five single-case switches on the same value; at most one matches, and a
                    // value outside 0–4 matches none, leaving PLUG_SEL_AVAILABILITY at 0.
                    switch ((IN_PLUG_SELECT[ ASKED_INPUT + 1].UshortValue)) 
                        { 
                        case 0 : 
                            { 
                            __context__.SourceCodeLine = 496;
                            PLUG_SEL_AVAILABILITY = (ushort) ( IN_PLUG0_AVAILABLE_FB[ ASKED_INPUT + 1].Value ) ; 
                            } 
                            
                            break ; 
                            } 
                        
                    switch ((IN_PLUG_SELECT[ ASKED_INPUT + 1].UshortValue)) 
                        { 
                        case 1 : 
                            { 
                            __context__.SourceCodeLine = 497;
                            PLUG_SEL_AVAILABILITY = (ushort) ( IN_PLUG1_AVAILABLE_FB[ ASKED_INPUT + 1].Value ) ; 
                            } 
                            
                            break ; 
                            } 
                        
                    switch ((IN_PLUG_SELECT[ ASKED_INPUT + 1].UshortValue)) 
                        { 
                        case 2 : 
                            { 
                            __context__.SourceCodeLine = 498;
                            PLUG_SEL_AVAILABILITY = (ushort) ( IN_PLUG2_AVAILABLE_FB[ ASKED_INPUT + 1].Value ) ; 
                            } 
                            
                            break ; 
                            } 
                        
                    switch ((IN_PLUG_SELECT[ ASKED_INPUT + 1].UshortValue)) 
                        { 
                        case 3 : 
                            { 
                            __context__.SourceCodeLine = 499;
                            PLUG_SEL_AVAILABILITY = (ushort) ( IN_PLUG3_AVAILABLE_FB[ ASKED_INPUT + 1].Value ) ; 
                            } 
                            
                            break ; 
                            } 
                        
                    switch ((IN_PLUG_SELECT[ ASKED_INPUT + 1].UshortValue)) 
                        { 
                        case 4 : 
                            { 
                            __context__.SourceCodeLine = 500;
                            PLUG_SEL_AVAILABILITY = (ushort) ( IN_PLUG4_AVAILABLE_FB[ ASKED_INPUT + 1].Value ) ; 
                            } 
                            
                            break ; 
                            } 
                        
                    __context__.SourceCodeLine = 503;
                    // Only a stored availability of exactly 1 allows the selection; any other
                    // value shows "Plug not available".
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PLUG_SEL_AVAILABILITY == 1))  ) ) 
                        { 
                        __context__.SourceCodeLine = 505;
                        // The plug number is the analog value itself, written directly before the
                        // keyword.
                        TO_MIDRA [ 1]  .UpdateValue ( Functions.ItoA (  (int) ( ASKED_INPUT ) ) + "," + Functions.ItoA (  (int) ( IN_PLUG_SELECT[ ASKED_INPUT + 1].UshortValue ) ) + "INplg"  ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 509;
                        MESSAGE_TXT [ 1]  .UpdateValue ( "Plug not available"  ) ; 
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 514;
                    MESSAGE_TXT [ 1]  .UpdateValue ( "Module not initialized"  ) ; 
                    } 
                
                }
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
            }
            
        /// <summary>
        /// Runs on every change of the FROM_MIDRA buffer and starts a drain through TRAITE_RX
        /// unless one is already under way.
        /// </summary>
        object FROM_MIDRA_OnChange_6 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 520;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TRAITE_BUFFER_IN_PROGRESS == 0))  ) ) 
                    {
                    __context__.SourceCodeLine = 521;
                    TRAITE_RX (  __context__ ) ; 
                    }
                
                }
                // A parse that fails part-way clears its busy flag, so the next change parses again.
                catch(Exception e) { TRAITE_BUFFER_IN_PROGRESS = (ushort) ( 0 ) ; ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
            }
            
        /// <summary>
        /// Startup pass over elements 1–10: each label in MEM_IN_NAME and IN_FORMAT_NAME_FB is set
        /// to a single space, and the five plug availability outputs are cleared. Other feedback
        /// outputs and MODULE_READY are not touched here, so the gated handlers stay inactive until
        /// REFRESH_ALL completes.
        /// </summary>
        public override object FunctionMain (  object __obj__ ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                ushort __FN_FORSTEP_VAL__1 = (ushort)0;
                ushort __FN_FOREND_VAL__1 = (ushort)0;
                
                
                
                __context__.SourceCodeLine = 529;
                __FN_FORSTEP_VAL__1 = (ushort) ( 1 ) ; 
                __FN_FOREND_VAL__1 = (ushort) ( 10 ) ; 
                // Runs from 1 to 10 inclusive, covering every array element.
                for ( INIT_INPUT_COUNT  = (ushort) ( 1 ) ; (__FN_FORSTEP_VAL__1 > 0)  ? ( (INIT_INPUT_COUNT  >= 1) && (INIT_INPUT_COUNT  <= __FN_FOREND_VAL__1) ) : ( (INIT_INPUT_COUNT  <= 1) && (INIT_INPUT_COUNT  >= __FN_FOREND_VAL__1) ) ; INIT_INPUT_COUNT  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 531;
                    MEM_IN_NAME [ INIT_INPUT_COUNT]  .UpdateValue ( " "  ) ; 
                    __context__.SourceCodeLine = 532;
                    IN_FORMAT_NAME_FB [ INIT_INPUT_COUNT]  .UpdateValue ( " "  ) ; 
                    __context__.SourceCodeLine = 533;
                    IN_PLUG0_AVAILABLE_FB[ INIT_INPUT_COUNT ] . Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 534;
                    IN_PLUG1_AVAILABLE_FB[ INIT_INPUT_COUNT ] . Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 535;
                    IN_PLUG2_AVAILABLE_FB[ INIT_INPUT_COUNT ] . Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 536;
                    IN_PLUG3_AVAILABLE_FB[ INIT_INPUT_COUNT ] . Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 537;
                    IN_PLUG4_AVAILABLE_FB[ INIT_INPUT_COUNT ] . Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 529;
                    } 
                
                
                }
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler(); }
            return __obj__;
            }
            
        /// <summary>
        /// Builds every string and signal, registers each under its join number and attaches the
        /// handlers. The capacities set here bound the parser and the command builders.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM( this );
            
            // Capacities in characters: 250 for outgoing batches, 50 per reply line, 1000 for cut
            // pieces and 16 for each label part.
            REFRESH_DATA_TO_SEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 250, this );
            STRING_TO_PARSE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 50, this );
            TRASH  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 1000, this );
            LEFT_PART_IN_NAME  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 16, this );
            RIGHT_PART_IN_NAME  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 16, this );
            // 25 label strings are made, indexed 0–24, while the module uses elements 1–10.
            MEM_IN_NAME = new CrestronString[ 25 ];
            for( uint i = 0; i < 25; i++ )
            {
                MEM_IN_NAME [i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 16, this );
            }
            
            
            REFRESH_ALL = new DigitalInput( REFRESH_ALL__DigitalInput__, this );
            m_DigitalInputList.Add( REFRESH_ALL__DigitalInput__, REFRESH_ALL );
            
            CHECK_INPUT_INFOS_PB = new InOutArray<DigitalInput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                // Each DigitalInput gets its own join, base + i, and is passed the array's base
                // join as well; it is stored at element i + 1, keeping the arrays one-based.
                CHECK_INPUT_INFOS_PB[i+1] = new DigitalInput( CHECK_INPUT_INFOS_PB__DigitalInput__ + i, CHECK_INPUT_INFOS_PB__DigitalInput__, this );
                m_DigitalInputList.Add( CHECK_INPUT_INFOS_PB__DigitalInput__ + i, CHECK_INPUT_INFOS_PB[i+1] );
            }
            
            IN_AUTO_SETTING_PB = new InOutArray<DigitalInput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                IN_AUTO_SETTING_PB[i+1] = new DigitalInput( IN_AUTO_SETTING_PB__DigitalInput__ + i, IN_AUTO_SETTING_PB__DigitalInput__, this );
                m_DigitalInputList.Add( IN_AUTO_SETTING_PB__DigitalInput__ + i, IN_AUTO_SETTING_PB[i+1] );
            }
            
            IN_AUTO_CENTER_PB = new InOutArray<DigitalInput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                IN_AUTO_CENTER_PB[i+1] = new DigitalInput( IN_AUTO_CENTER_PB__DigitalInput__ + i, IN_AUTO_CENTER_PB__DigitalInput__, this );
                m_DigitalInputList.Add( IN_AUTO_CENTER_PB__DigitalInput__ + i, IN_AUTO_CENTER_PB[i+1] );
            }
            
            IN_FREEZE_PB = new InOutArray<DigitalInput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                IN_FREEZE_PB[i+1] = new DigitalInput( IN_FREEZE_PB__DigitalInput__ + i, IN_FREEZE_PB__DigitalInput__, this );
                m_DigitalInputList.Add( IN_FREEZE_PB__DigitalInput__ + i, IN_FREEZE_PB[i+1] );
            }
            
            REFRESH_IN_PROGRESS_FB = new DigitalOutput( REFRESH_IN_PROGRESS_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( REFRESH_IN_PROGRESS_FB__DigitalOutput__, REFRESH_IN_PROGRESS_FB );
            
            NEXT_MODULE_REFRESH_OS = new DigitalOutput( NEXT_MODULE_REFRESH_OS__DigitalOutput__, this );
            m_DigitalOutputList.Add( NEXT_MODULE_REFRESH_OS__DigitalOutput__, NEXT_MODULE_REFRESH_OS );
            
            // Output arrays pass only their own join; the input arrays above also pass the base
            // join.
            IN_AVAILABLE_FB = new InOutArray<DigitalOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                IN_AVAILABLE_FB[i+1] = new DigitalOutput( IN_AVAILABLE_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( IN_AVAILABLE_FB__DigitalOutput__ + i, IN_AVAILABLE_FB[i+1] );
            }
            
            IN_PLUG0_AVAILABLE_FB = new InOutArray<DigitalOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                IN_PLUG0_AVAILABLE_FB[i+1] = new DigitalOutput( IN_PLUG0_AVAILABLE_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( IN_PLUG0_AVAILABLE_FB__DigitalOutput__ + i, IN_PLUG0_AVAILABLE_FB[i+1] );
            }
            
            IN_PLUG1_AVAILABLE_FB = new InOutArray<DigitalOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                IN_PLUG1_AVAILABLE_FB[i+1] = new DigitalOutput( IN_PLUG1_AVAILABLE_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( IN_PLUG1_AVAILABLE_FB__DigitalOutput__ + i, IN_PLUG1_AVAILABLE_FB[i+1] );
            }
            
            IN_PLUG2_AVAILABLE_FB = new InOutArray<DigitalOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                IN_PLUG2_AVAILABLE_FB[i+1] = new DigitalOutput( IN_PLUG2_AVAILABLE_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( IN_PLUG2_AVAILABLE_FB__DigitalOutput__ + i, IN_PLUG2_AVAILABLE_FB[i+1] );
            }
            
            IN_PLUG3_AVAILABLE_FB = new InOutArray<DigitalOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                IN_PLUG3_AVAILABLE_FB[i+1] = new DigitalOutput( IN_PLUG3_AVAILABLE_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( IN_PLUG3_AVAILABLE_FB__DigitalOutput__ + i, IN_PLUG3_AVAILABLE_FB[i+1] );
            }
            
            IN_PLUG4_AVAILABLE_FB = new InOutArray<DigitalOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                IN_PLUG4_AVAILABLE_FB[i+1] = new DigitalOutput( IN_PLUG4_AVAILABLE_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( IN_PLUG4_AVAILABLE_FB__DigitalOutput__ + i, IN_PLUG4_AVAILABLE_FB[i+1] );
            }
            
            IN_SIGNAL_DETECTED_FB = new InOutArray<DigitalOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                IN_SIGNAL_DETECTED_FB[i+1] = new DigitalOutput( IN_SIGNAL_DETECTED_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( IN_SIGNAL_DETECTED_FB__DigitalOutput__ + i, IN_SIGNAL_DETECTED_FB[i+1] );
            }
            
            IN_AUTO_SETTING_FB = new InOutArray<DigitalOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                IN_AUTO_SETTING_FB[i+1] = new DigitalOutput( IN_AUTO_SETTING_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( IN_AUTO_SETTING_FB__DigitalOutput__ + i, IN_AUTO_SETTING_FB[i+1] );
            }
            
            IN_AUTO_CENTER_FB = new InOutArray<DigitalOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                IN_AUTO_CENTER_FB[i+1] = new DigitalOutput( IN_AUTO_CENTER_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( IN_AUTO_CENTER_FB__DigitalOutput__ + i, IN_AUTO_CENTER_FB[i+1] );
            }
            
            IN_HDCP_FB = new InOutArray<DigitalOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                IN_HDCP_FB[i+1] = new DigitalOutput( IN_HDCP_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( IN_HDCP_FB__DigitalOutput__ + i, IN_HDCP_FB[i+1] );
            }
            
            IN_FREEZE_FB = new InOutArray<DigitalOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                IN_FREEZE_FB[i+1] = new DigitalOutput( IN_FREEZE_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( IN_FREEZE_FB__DigitalOutput__ + i, IN_FREEZE_FB[i+1] );
            }
            
            IN_PLUG_SELECT = new InOutArray<AnalogInput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                IN_PLUG_SELECT[i+1] = new AnalogInput( IN_PLUG_SELECT__AnalogSerialInput__ + i, IN_PLUG_SELECT__AnalogSerialInput__, this );
                m_AnalogInputList.Add( IN_PLUG_SELECT__AnalogSerialInput__ + i, IN_PLUG_SELECT[i+1] );
            }
            
            IN_ACTIVE_PLUG_FB = new InOutArray<AnalogOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                IN_ACTIVE_PLUG_FB[i+1] = new AnalogOutput( IN_ACTIVE_PLUG_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( IN_ACTIVE_PLUG_FB__AnalogSerialOutput__ + i, IN_ACTIVE_PLUG_FB[i+1] );
            }
            
            IN_SIGNAL_FORMAT_FB = new InOutArray<AnalogOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                IN_SIGNAL_FORMAT_FB[i+1] = new AnalogOutput( IN_SIGNAL_FORMAT_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( IN_SIGNAL_FORMAT_FB__AnalogSerialOutput__ + i, IN_SIGNAL_FORMAT_FB[i+1] );
            }
            
            IN_SIGNAL_WIDTH_FB = new InOutArray<AnalogOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                IN_SIGNAL_WIDTH_FB[i+1] = new AnalogOutput( IN_SIGNAL_WIDTH_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( IN_SIGNAL_WIDTH_FB__AnalogSerialOutput__ + i, IN_SIGNAL_WIDTH_FB[i+1] );
            }
            
            IN_SIGNAL_HEIGHT_FB = new InOutArray<AnalogOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                IN_SIGNAL_HEIGHT_FB[i+1] = new AnalogOutput( IN_SIGNAL_HEIGHT_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( IN_SIGNAL_HEIGHT_FB__AnalogSerialOutput__ + i, IN_SIGNAL_HEIGHT_FB[i+1] );
            }
            
            AUTO_CENTER_PROGRESS_FB = new InOutArray<AnalogOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                AUTO_CENTER_PROGRESS_FB[i+1] = new AnalogOutput( AUTO_CENTER_PROGRESS_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( AUTO_CENTER_PROGRESS_FB__AnalogSerialOutput__ + i, AUTO_CENTER_PROGRESS_FB[i+1] );
            }
            
            AUTO_SETTING_PROGRESS_FB = new InOutArray<AnalogOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                AUTO_SETTING_PROGRESS_FB[i+1] = new AnalogOutput( AUTO_SETTING_PROGRESS_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( AUTO_SETTING_PROGRESS_FB__AnalogSerialOutput__ + i, AUTO_SETTING_PROGRESS_FB[i+1] );
            }
            
            IN_FORMAT_NAME_FB = new InOutArray<StringOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                IN_FORMAT_NAME_FB[i+1] = new StringOutput( IN_FORMAT_NAME_FB__AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( IN_FORMAT_NAME_FB__AnalogSerialOutput__ + i, IN_FORMAT_NAME_FB[i+1] );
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
                // The receive buffer holds up to 5000 characters, registered under join 10 of the
                // analog and serial inputs.
                FROM_MIDRA[i+1] = new BufferInput( FROM_MIDRA__AnalogSerialInput__ + i, FROM_MIDRA__AnalogSerialInput__, 5000, this );
                m_StringInputList.Add( FROM_MIDRA__AnalogSerialInput__ + i, FROM_MIDRA[i+1] );
            }
            
            
            // Handlers are attached only after all signals exist. Every element of an array shares
            // one handler, which uses GetLastModifiedArrayIndex to tell which element fired.
            REFRESH_ALL.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESH_ALL_OnPush_0, false ) );
            for( uint i = 0; i < 10; i++ )
                CHECK_INPUT_INFOS_PB[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( CHECK_INPUT_INFOS_PB_OnPush_1, false ) );
                
            for( uint i = 0; i < 10; i++ )
                IN_AUTO_SETTING_PB[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( IN_AUTO_SETTING_PB_OnPush_2, false ) );
                
            for( uint i = 0; i < 10; i++ )
                IN_AUTO_CENTER_PB[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( IN_AUTO_CENTER_PB_OnPush_3, false ) );
                
            for( uint i = 0; i < 10; i++ )
                IN_FREEZE_PB[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( IN_FREEZE_PB_OnPush_4, false ) );
                
            for( uint i = 0; i < 10; i++ )
                IN_PLUG_SELECT[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( IN_PLUG_SELECT_OnChange_5, false ) );
                
            for( uint i = 0; i < 1; i++ )
                FROM_MIDRA[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( FROM_MIDRA_OnChange_6, false ) );
                
            // Fills NVRAM from the attributes of SplusNVRAM, which declares no fields.
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
        }
        
        /// <summary>
        /// No SIMPL# initialization is done; the method is empty.
        /// </summary>
        public override void LogosSimplSharpInitialize()
        {
            
            
        }
        
        /// <summary>
        /// Passes the instance name, reference ID and encoding straight to SplusObject; this class
        /// sets up its signals in LogosSplusInitialize.
        /// </summary>
        public UserModuleClass_MIDRA_IN_VIDEO_V1_11 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
        
        /// <summary>
        /// Returns 1 for null and 0 otherwise, giving an integer result in place of a bool.
        /// </summary>
        public int IsNull ( object obj )
        {
            return (obj == null) ? 1 : 0; 
        }
        
        
        /// <summary>
        /// Attribute-marked structure read by PopulateCustomAttributeList; it has only a
        /// constructor that hands the owning module to SplusStructureBase.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
        }
            /// <summary>
            /// Wraps CEvent so Reset, Set and Wait return 1 or 0 instead of a bool; Wait passes its
            /// timeout in milliseconds.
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
            /// Wraps CMutex the same way, with WaitForMutex giving 1 or 0; Close and ReleaseMutex
            /// pass straight through.
            /// </summary>
            public class __CMutex__ : CMutex
            {
                public __CMutex__() {}
                public void Close() { base.Close(); }
                public void ReleaseMutex() { base.ReleaseMutex(); }
                public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
            }
     }
}
