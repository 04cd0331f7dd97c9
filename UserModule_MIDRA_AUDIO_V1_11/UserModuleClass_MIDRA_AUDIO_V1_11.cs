/*
 * Bridges control-system signals and a device on a serial text link. Pushes and level changes
 * become comma-separated command strings sent through TO_MIDRA. Replies collect in the FROM_MIDRA
 * buffer and are split into lines, then parsed into mute, level, audio-presence, audio-type, mode
 * and selection feedback. A refresh push sends the whole query set with delays and holds
 * MODULE_READY at 0, so until it ends the other handlers only post "Module not initialized".
 * Parsing runs in TRAITE_RX, started from the buffer's change event and guarded by a busy flag.
 * Wire numbers and the one-based signal arrays differ by one in several places, and each handler
 * adds or subtracts 1 to convert.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_MIDRA_AUDIO_V1_11
{
    /// <summary>
    /// Holds the state of one module instance: the signal objects built in LogosSplusInitialize,
    /// the flags that several handlers read, and scratch fields reused by the parser and the send
    /// handlers.
    /// </summary>
    public class UserModuleClass_MIDRA_AUDIO_V1_11 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Signal numbers are counted separately for each kind of signal. An array's constant is
        /// its first number, and the next constant starts right after the array ends. For example,
        /// CHECK_INPUT_INFOS_PB takes 4 to 21 for its 18 entries, so IN_AUDIO_MUTE_PB starts at 22.
        /// Resizing an array means shifting every later constant of the same kind.
        /// </summary>
        const uint REFRESH_ALL__DigitalInput__ = 0;
        const uint AUDIO_MODE_NO_AUDIO_PB__DigitalInput__ = 1;
        const uint AUDIO_MODE_ROUTING_PB__DigitalInput__ = 2;
        const uint AUDIO_MODE_PRESET_PB__DigitalInput__ = 3;
        const uint CHECK_INPUT_INFOS_PB__DigitalInput__ = 4;
        const uint IN_AUDIO_MUTE_PB__DigitalInput__ = 22;
        const uint OUT_AUDIO_MUTE_PB__DigitalInput__ = 40;
        const uint VIDEO_MODE_MIXEUR_FB__DigitalInput__ = 42;
        const uint VIDEO_MODE_MATRIX_FB__DigitalInput__ = 43;
        const uint VIDEO_MODE_QUAD_FB__DigitalInput__ = 44;
        /// <summary>
        /// Analog and serial inputs share one numbering: IN_VOLUME 0 to 17, OUT_VOLUME 18 to 19,
        /// IN_ACTIVE_PLUG_FB 20 to 29, SELECT_AUDIO_FOR_OUTPUT 30 to 31 and the FROM_MIDRA buffer
        /// at 32.
        /// </summary>
        const uint IN_VOLUME__AnalogSerialInput__ = 0;
        const uint OUT_VOLUME__AnalogSerialInput__ = 18;
        const uint IN_ACTIVE_PLUG_FB__AnalogSerialInput__ = 20;
        const uint SELECT_AUDIO_FOR_OUTPUT__AnalogSerialInput__ = 30;
        const uint FROM_MIDRA__AnalogSerialInput__ = 32;
        /// <summary>
        /// Digital outputs: IN_AUDIO_SUPPORTED_FB 5 to 14 and IN_AUDIO_DETECTED_FB 15 to 24 cover
        /// 10 inputs, IN_AUDIO_MUTE_FB 25 to 42 covers 18 inputs, and OUT_AUDIO_MUTE_FB 43 to 44
        /// covers the 2 outputs.
        /// </summary>
        const uint REFRESH_IN_PROGRESS_FB__DigitalOutput__ = 0;
        const uint NEXT_MODULE_REFRESH_OS__DigitalOutput__ = 1;
        const uint AUDIO_MODE_NO_AUDIO_FB__DigitalOutput__ = 2;
        const uint AUDIO_MODE_ROUTING_FB__DigitalOutput__ = 3;
        const uint AUDIO_MODE_PRESET_FB__DigitalOutput__ = 4;
        const uint IN_AUDIO_SUPPORTED_FB__DigitalOutput__ = 5;
        const uint IN_AUDIO_DETECTED_FB__DigitalOutput__ = 15;
        const uint IN_AUDIO_MUTE_FB__DigitalOutput__ = 25;
        const uint OUT_AUDIO_MUTE_FB__DigitalOutput__ = 43;
        /// <summary>
        /// Analog and serial outputs also share one numbering: the per-input arrays come first,
        /// then MESSAGE_TXT at 32 and TO_MIDRA at 33.
        /// </summary>
        const uint IN_AUDIO_TYPE_FB__AnalogSerialOutput__ = 0;
        const uint IN_VOLUME_FB__AnalogSerialOutput__ = 10;
        const uint OUT_VOLUME_FB__AnalogSerialOutput__ = 28;
        const uint SELECTED_AUDIO_FOR_OUTPUT_FB__AnalogSerialOutput__ = 30;
        const uint MESSAGE_TXT__AnalogSerialOutput__ = 32;
        const uint TO_MIDRA__AnalogSerialOutput__ = 33;
        
        Crestron.Logos.SplusObjects.DigitalInput REFRESH_ALL;
        Crestron.Logos.SplusObjects.DigitalInput AUDIO_MODE_NO_AUDIO_PB;
        Crestron.Logos.SplusObjects.DigitalInput AUDIO_MODE_ROUTING_PB;
        Crestron.Logos.SplusObjects.DigitalInput AUDIO_MODE_PRESET_PB;
        /// <summary>
        /// Array inputs are one-based. One handler serves every element of an array and learns
        /// which element fired from the event's last modified array index.
        /// </summary>
        Crestron.Logos.SplusObjects.InOutArray<DigitalInput> CHECK_INPUT_INFOS_PB;
        Crestron.Logos.SplusObjects.InOutArray<DigitalInput> IN_AUDIO_MUTE_PB;
        Crestron.Logos.SplusObjects.InOutArray<DigitalInput> OUT_AUDIO_MUTE_PB;
        /// <summary>
        /// The VIDEO_MODE_*_FB inputs are one-element arrays, read only at index 1. They choose the
        /// message form for preset selection and decide how PRinp replies are read.
        /// </summary>
        Crestron.Logos.SplusObjects.InOutArray<DigitalInput> VIDEO_MODE_MIXEUR_FB;
        Crestron.Logos.SplusObjects.InOutArray<DigitalInput> VIDEO_MODE_MATRIX_FB;
        Crestron.Logos.SplusObjects.InOutArray<DigitalInput> VIDEO_MODE_QUAD_FB;
        Crestron.Logos.SplusObjects.InOutArray<AnalogInput> IN_VOLUME;
        Crestron.Logos.SplusObjects.InOutArray<AnalogInput> OUT_VOLUME;
        /// <summary>
        /// IN_ACTIVE_PLUG_FB is only read, never handled as an event. Its value for an input is
        /// copied into that input's audio queries as the second field.
        /// </summary>
        Crestron.Logos.SplusObjects.InOutArray<AnalogInput> IN_ACTIVE_PLUG_FB;
        Crestron.Logos.SplusObjects.InOutArray<AnalogInput> SELECT_AUDIO_FOR_OUTPUT;
        /// <summary>
        /// Reply text accumulates here until TRAITE_RX removes it one complete line at a time.
        /// </summary>
        Crestron.Logos.SplusObjects.InOutArray<BufferInput> FROM_MIDRA;
        Crestron.Logos.SplusObjects.DigitalOutput REFRESH_IN_PROGRESS_FB;
        Crestron.Logos.SplusObjects.DigitalOutput NEXT_MODULE_REFRESH_OS;
        Crestron.Logos.SplusObjects.DigitalOutput AUDIO_MODE_NO_AUDIO_FB;
        Crestron.Logos.SplusObjects.DigitalOutput AUDIO_MODE_ROUTING_FB;
        Crestron.Logos.SplusObjects.DigitalOutput AUDIO_MODE_PRESET_FB;
        Crestron.Logos.SplusObjects.InOutArray<DigitalOutput> IN_AUDIO_SUPPORTED_FB;
        Crestron.Logos.SplusObjects.InOutArray<DigitalOutput> IN_AUDIO_DETECTED_FB;
        Crestron.Logos.SplusObjects.InOutArray<DigitalOutput> IN_AUDIO_MUTE_FB;
        Crestron.Logos.SplusObjects.InOutArray<DigitalOutput> OUT_AUDIO_MUTE_FB;
        Crestron.Logos.SplusObjects.InOutArray<AnalogOutput> IN_AUDIO_TYPE_FB;
        Crestron.Logos.SplusObjects.InOutArray<AnalogOutput> IN_VOLUME_FB;
        Crestron.Logos.SplusObjects.InOutArray<AnalogOutput> OUT_VOLUME_FB;
        Crestron.Logos.SplusObjects.InOutArray<AnalogOutput> SELECTED_AUDIO_FOR_OUTPUT_FB;
        Crestron.Logos.SplusObjects.InOutArray<StringOutput> MESSAGE_TXT;
        /// <summary>
        /// TO_MIDRA is the only path to the device. Each UpdateValue sends one string, and that
        /// string may hold several commands back to back.
        /// </summary>
        Crestron.Logos.SplusObjects.InOutArray<StringOutput> TO_MIDRA;
        /// <summary>
        /// 0 until a refresh completes, and back to 0 during any later refresh. Every command
        /// handler checks it first.
        /// </summary>
        ushort MODULE_READY = 0;
        /// <summary>
        /// Scratch indexes shared by the handlers. Depending on the handler, they hold either the
        /// one-based signal index or the zero-based number sent on the wire.
        /// </summary>
        ushort ASKED_INPUT = 0;
        ushort ASKED_OUTPUT = 0;
        /// <summary>
        /// Refresh loop counter, also passed as the input number to the two query builders.
        /// </summary>
        ushort REFRESH_INPUT_COUNT = 0;
        /// <summary>
        /// Built up by the query builders and TRAITE_RX, then sent in one piece. It is created with
        /// room for 250 characters.
        /// </summary>
        CrestronString REFRESH_DATA_TO_SEND;
        /// <summary>
        /// Busy flag for TRAITE_RX. It is 1 for the whole parse, and FROM_MIDRA_OnChange_10 starts
        /// no new parse while it is 1.
        /// </summary>
        ushort TRAITE_BUFFER_IN_PROGRESS = 0;
        /// <summary>
        /// DATA1 to DATA4 hold the numbers parsed from the current reply line. DATA3 and DATA4 are
        /// filled only for PRinp lines.
        /// </summary>
        ushort DATA1 = 0;
        ushort DATA2 = 0;
        ushort DATA3 = 0;
        ushort DATA4 = 0;
        /// <summary>
        /// STRING_TO_PARSE holds one reply line, taken with its CR LF, and the parser consumes it
        /// from the front. TRASH receives each removed prefix, and the leading number of that
        /// prefix becomes an index or field.
        /// </summary>
        CrestronString STRING_TO_PARSE;
        CrestronString TRASH;
        ushort GET_INFOS_COUNT = 0;
        SplusNVRAM _SplusNVRAM = null;
        /// <summary>
        /// Sends three queries for one zero-based input in a single string, each in the form
        /// input,plug,token, with the plug read from IN_ACTIVE_PLUG_FB at INPUT + 1. For INPUT 2
        /// with plug feedback 1 the string is 2,1,ISaud2,1,ISaus2,1,ISaut. TRAITE_RX routes replies
        /// carrying these tokens to IN_AUDIO_DETECTED_FB, IN_AUDIO_SUPPORTED_FB and
        /// IN_AUDIO_TYPE_FB.
        /// </summary>
        private void GET_AUDIO_INFOS (SplusExecutionContext __context__, ushort INPUT )
        {
            // This assignment starts a fresh string, which drops any earlier message; the next two
            // assignments append to it.
            REFRESH_DATA_TO_SEND  .UpdateValue ( Functions.ItoA (  (int) ( INPUT ) ) + "," + Functions.ItoA (  (int) ( IN_ACTIVE_PLUG_FB[ INPUT + 1 ].UshortValue ) ) + "," + "ISaud"  ) ; 
            REFRESH_DATA_TO_SEND  .UpdateValue ( REFRESH_DATA_TO_SEND + Functions.ItoA (  (int) ( INPUT ) ) + "," + Functions.ItoA (  (int) ( IN_ACTIVE_PLUG_FB[ INPUT + 1 ].UshortValue ) ) + "," + "ISaus"  ) ; 
            REFRESH_DATA_TO_SEND  .UpdateValue ( REFRESH_DATA_TO_SEND + Functions.ItoA (  (int) ( INPUT ) ) + "," + Functions.ItoA (  (int) ( IN_ACTIVE_PLUG_FB[ INPUT + 1 ].UshortValue ) ) + "," + "ISaut"  ) ; 
            TO_MIDRA [ 1] . UpdateValue ( REFRESH_DATA_TO_SEND ) ; 
            
        }
        
    /// <summary>
    /// Sends the mute and level queries for one input, with no plug field: for input 5 the string
    /// is 5,AUimu5,AUile. The refresh calls it with 1 to 18, and CHECK_INPUT_INFOS_PB calls it with
    /// the pushed index. TRAITE_RX uses the number in the reply unchanged as the feedback index.
    /// </summary>
    private void GET_INPUT_AUDIO_INFOS (  SplusExecutionContext __context__, ushort INPUT ) 
        { 
        REFRESH_DATA_TO_SEND  .UpdateValue ( Functions.ItoA (  (int) ( INPUT ) ) + "," + "AUimu"  ) ; 
        REFRESH_DATA_TO_SEND  .UpdateValue ( REFRESH_DATA_TO_SEND + Functions.ItoA (  (int) ( INPUT ) ) + "," + "AUile"  ) ; 
        TO_MIDRA [ 1] . UpdateValue ( REFRESH_DATA_TO_SEND ) ; 
        
        } 
        
    private void TRAITE_RX (  SplusExecutionContext __context__ ) 
        { 
        // Set before the loop so that serial change events arriving while parsing do not start a
        // second parse. FROM_MIDRA_OnChange_10 checks this flag, and the running loop picks up the
        // new data because it keeps going until no complete line is left.
        TRAITE_BUFFER_IN_PROGRESS = (ushort) ( 1 ) ; 
        // The loop runs only while a complete "\r\n" terminated line is in the buffer, so a
        // partial line at its end stays there until a later change completes it.
        while ( Functions.TestForTrue ( ( Functions.Find( "\r\n" , FROM_MIDRA[ 1 ] ) ) ) ) 
            {
            // Remove takes the buffer text up to and including the first CR LF and leaves the rest
            // for the next pass.
            STRING_TO_PARSE  .UpdateValue ( Functions.Remove ( "\r\n" , FROM_MIDRA[ 1 ] )  ) ; 
            // Tokens are tested in a fixed order, and only the first one found is handled. A line
            // that holds several tokens therefore updates a single feedback.
            if ( Functions.TestForTrue  ( ( Functions.Find( "ISaud" , STRING_TO_PARSE ))  ) ) 
                { 
                // Each branch removes text through its token, dropping anything before it, then
                // removes text through the next comma. Atoi on that piece reads the index.
                TRASH  .UpdateValue ( Functions.Remove ( "ISaud" , STRING_TO_PARSE )  ) ; 
                TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                // Example: a remainder starting 3, gives Atoi 3 and DATA1 4. That turns the
                // zero-based input number into the one-based array slot, which must lie within the
                // 10 entries.
                DATA1 = (ushort) ( ( Functions.Atoi( TRASH ) + 1 ) ) ; 
                // Byte returns the character code at position 3 of what remains. Subtracting 48,
                // the code of '0', turns a digit character into 0 to 9 for the digital output.
                DATA2 = (ushort) ( ( Byte( STRING_TO_PARSE , (int)( 3 ) ) - 48 ) ) ; 
                IN_AUDIO_DETECTED_FB[ DATA1 ] .Value = (ushort) ( DATA2 ) ; 
                // Only outside a refresh, a detection reply prompts new support and type queries
                // for the same input. During a refresh, GET_AUDIO_INFOS already sends all three
                // queries.
                if ( Functions.TestForTrue ( ( Functions.BoolToInt ( REFRESH_IN_PROGRESS_FB.Value == 0 ))  ) ) 
                    { 
                    // DATA1 - 1 converts back to the zero-based wire number, while the plug field
                    // is read at the one-based index DATA1.
                    REFRESH_DATA_TO_SEND  .UpdateValue ( Functions.ItoA (  (int) ( DATA1 - 1 ) ) + "," + Functions.ItoA (  (int) ( IN_ACTIVE_PLUG_FB[ DATA1 ].UshortValue ) ) + "," + "ISaus"  ) ; 
                    REFRESH_DATA_TO_SEND  .UpdateValue ( REFRESH_DATA_TO_SEND + Functions.ItoA (  (int) ( DATA1 - 1 ) ) + "," + Functions.ItoA (  (int) ( IN_ACTIVE_PLUG_FB[ DATA1 ].UshortValue ) ) + "," + "ISaut"  ) ; 
                    TO_MIDRA [ 1] . UpdateValue ( REFRESH_DATA_TO_SEND ) ; 
                    } 
                
                } 
            
            else 
                { 
                // Support replies are read like detection replies: index + 1, then the digit at
                // position 3.
                if ( Functions.TestForTrue  ( ( Functions.Find( "ISaus" , STRING_TO_PARSE ))  ) ) 
                    { 
                    TRASH  .UpdateValue ( Functions.Remove ( "ISaus" , STRING_TO_PARSE )  ) ; 
                    TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                    DATA1 = (ushort) ( ( Functions.Atoi( TRASH ) + 1 ) ) ; 
                    DATA2 = (ushort) ( ( Byte( STRING_TO_PARSE , (int)( 3 ) ) - 48 ) ) ; 
                    IN_AUDIO_SUPPORTED_FB[ DATA1 ] .Value = (ushort) ( DATA2 ) ; 
                    } 
                
                else 
                    { 
                    // Type replies carry an extra comma-separated field after the index. The
                    // second Remove drops that field, and the rest of the line is read as the type
                    // number.
                    if ( Functions.TestForTrue  ( ( Functions.Find( "ISaut" , STRING_TO_PARSE ))  ) ) 
                        { 
                        TRASH  .UpdateValue ( Functions.Remove ( "ISaut" , STRING_TO_PARSE )  ) ; 
                        TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                        DATA1 = (ushort) ( ( Functions.Atoi( TRASH ) + 1 ) ) ; 
                        TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                        // Atoi skips the trailing CR LF, so a remainder of 4 followed by CR LF
                        // gives 4, which is written unchanged to IN_AUDIO_TYPE_FB.
                        DATA2 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                        IN_AUDIO_TYPE_FB[ DATA1 ] .Value = (ushort) ( DATA2 ) ; 
                        } 
                    
                    else 
                        { 
                        if ( Functions.TestForTrue  ( ( Functions.Find( "AUimu" , STRING_TO_PARSE ))  ) ) 
                            { 
                            TRASH  .UpdateValue ( Functions.Remove ( "AUimu" , STRING_TO_PARSE )  ) ; 
                            TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                            // Mute and level replies use the input number unchanged. This matches
                            // the one-based numbers that GET_INPUT_AUDIO_INFOS and the input
                            // handlers send.
                            DATA1 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                            // Here the digit is read right after the comma, at position 1.
                            DATA2 = (ushort) ( ( Byte( STRING_TO_PARSE , (int)( 1 ) ) - 48 ) ) ; 
                            IN_AUDIO_MUTE_FB[ DATA1 ] .Value = (ushort) ( DATA2 ) ; 
                            } 
                        
                        else 
                            { 
                            if ( Functions.TestForTrue  ( ( Functions.Find( "AUile" , STRING_TO_PARSE ))  ) ) 
                                { 
                                TRASH  .UpdateValue ( Functions.Remove ( "AUile" , STRING_TO_PARSE )  ) ; 
                                TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                DATA1 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                DATA2 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                // The wire level times 257 spreads 0 to 255 over the full analog
                                // range: 255 gives 65535 and 127 gives 32639. IN_VOLUME_OnChange_7
                                // divides by 257 on the way out.
                                IN_VOLUME_FB[ DATA1 ] .Value = (ushort) ( ( DATA2 * 257 ) ) ; 
                                } 
                            
                            else 
                                { 
                                if ( Functions.TestForTrue  ( ( Functions.Find( "AUomu" , STRING_TO_PARSE ))  ) ) 
                                    { 
                                    TRASH  .UpdateValue ( Functions.Remove ( "AUomu" , STRING_TO_PARSE )  ) ; 
                                    TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                    // Output numbers on the wire are zero-based, so feedback is
                                    // written at DATA1 + 1: a reply for output 0 sets
                                    // OUT_AUDIO_MUTE_FB[1].
                                    DATA1 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                    DATA2 = (ushort) ( ( Byte( STRING_TO_PARSE , (int)( 1 ) ) - 48 ) ) ; 
                                    OUT_AUDIO_MUTE_FB[ DATA1 + 1 ] .Value = (ushort) ( DATA2 ) ; 
                                    } 
                                
                                else 
                                    { 
                                    if ( Functions.TestForTrue  ( ( Functions.Find( "AUomv" , STRING_TO_PARSE ))  ) ) 
                                        { 
                                        TRASH  .UpdateValue ( Functions.Remove ( "AUomv" , STRING_TO_PARSE )  ) ; 
                                        TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                        DATA1 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                        DATA2 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                        // Full scale 65535 goes out as 65535 / 341 = 192, but 192
                                        // * 341 is only 65472. So 192 is pinned to 65535 to read
                                        // back as full scale, and other values are multiplied by
                                        // 341 (96 gives 32736).
                                        if ( Functions.TestForTrue ( ( Functions.BoolToInt ( DATA2 == 192 ))  ) ) 
                                            {
                                            OUT_VOLUME_FB[ DATA1 + 1 ] .Value = (ushort) ( 65535 ) ; 
                                            }
                                        
                                        else 
                                            {
                                            OUT_VOLUME_FB[ DATA1 + 1 ] .Value = (ushort) ( ( DATA2 * 341 ) ) ; 
                                            }
                                        
                                        } 
                                    
                                    else 
                                        { 
                                        // The mode reply is a single digit right after the token.
                                        // Clearing all three mode outputs first leaves at most one
                                        // of them high. A digit other than 0, 1 or 2 leaves all
                                        // three low, which stops the selection handler from
                                        // sending.
                                        if ( Functions.TestForTrue  ( ( Functions.Find( "SGsam" , STRING_TO_PARSE ))  ) ) 
                                            { 
                                            TRASH  .UpdateValue ( Functions.Remove ( "SGsam" , STRING_TO_PARSE )  ) ; 
                                            DATA1 = (ushort) ( ( Byte( STRING_TO_PARSE , (int)( 1 ) ) - 48 ) ) ; 
                                            AUDIO_MODE_NO_AUDIO_FB.Value = (ushort) ( 0 ) ; 
                                            AUDIO_MODE_ROUTING_FB.Value = (ushort) ( 0 ) ; 
                                            AUDIO_MODE_PRESET_FB.Value = (ushort) ( 0 ) ; 
                                            switch (DATA1)
                                            {
                                                // These are the same digits the mode push handlers
                                                // send: 0 for no audio, 1 for preset and 2 for
                                                // routing.
                                                case 0:
                                                    
                                                    {
                                                    AUDIO_MODE_NO_AUDIO_FB.Value = (ushort) ( 1 ) ; 
                                                    break ; 
                                                    }
                                                
                                                
                                                
                                            case 1:
                                                    
                                                    {
                                                    AUDIO_MODE_PRESET_FB.Value = (ushort) ( 1 ) ; 
                                                    break ; 
                                                    }
                                                
                                                
                                                
                                            case 2:
                                                    
                                                    {
                                                    AUDIO_MODE_ROUTING_FB.Value = (ushort) ( 1 ) ; 
                                                    break ; 
                                                    }
                                                
                                            
                                            }
                                            
                                            } 
                                        
                                        else 
                                            { 
                                            // Routing selection reply: the first number is the
                                            // zero-based output and the second is the selected
                                            // value, written at output + 1.
                                            if ( Functions.TestForTrue  ( ( Functions.Find( "AUodi" , STRING_TO_PARSE ))  ) ) 
                                                { 
                                                TRASH  .UpdateValue ( Functions.Remove ( "AUodi" , STRING_TO_PARSE )  ) ; 
                                                TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                                DATA1 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                                DATA2 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                                SELECTED_AUDIO_FOR_OUTPUT_FB[ DATA1 + 1 ] .Value = (ushort) ( DATA2 ) ; 
                                                } 
                                            
                                            else 
                                                { 
                                                // Preset reply with four comma-separated numbers,
                                                // the last one read after the third comma. The
                                                // video-mode feedback decides which field names the
                                                // output, in the same layout
                                                // SELECT_AUDIO_FOR_OUTPUT_OnChange_9 uses when it
                                                // sends.
                                                if ( Functions.TestForTrue  ( ( Functions.Find( "PRinp" , STRING_TO_PARSE ))  ) ) 
                                                    { 
                                                    TRASH  .UpdateValue ( Functions.Remove ( "PRinp" , STRING_TO_PARSE )  ) ; 
                                                    TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                                    DATA1 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                                    TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                                    DATA2 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                                    TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                                    DATA3 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                                    DATA4 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                                    // Lines whose third number is not 7 change nothing.
                                                    if ( Functions.TestForTrue ( ( Functions.BoolToInt ( DATA3 == 7 ))  ) ) 
                                                        { 
                                                        // Mixer or quad is checked before matrix, so it wins
                                                        // if both are high. Here the first number must be 0
                                                        // and the second is the zero-based output: 0,1,7,5
                                                        // sets SELECTED_AUDIO_FOR_OUTPUT_FB[2] to 5.
                                                        if ( Functions.TestForTrue ( Functions.BoolToInt (  ( Functions.TestForTrue ( ( Functions.BoolToInt ( VIDEO_MODE_MIXEUR_FB[1].Value == 1 )) ) || ( Functions.TestForTrue ( ( Functions.BoolToInt ( VIDEO_MODE_QUAD_FB[1].Value == 1 )) ) )) )  ) ) 
                                                            { 
                                                            if ( Functions.TestForTrue ( ( Functions.BoolToInt ( DATA1 == 0 ))  ) ) 
                                                                {
                                                                SELECTED_AUDIO_FOR_OUTPUT_FB[ DATA2 + 1 ] .Value = (ushort) ( DATA4 ) ; 
                                                                }
                                                            
                                                            } 
                                                        
                                                        else 
                                                            { 
                                                            // Matrix: the second number must be 0 and the first
                                                            // is the zero-based output, so 1,0,7,4 sets
                                                            // SELECTED_AUDIO_FOR_OUTPUT_FB[2] to 4. If no video
                                                            // mode is high, the line is ignored.
                                                            if ( Functions.TestForTrue ( Functions.BoolToInt (  ( Functions.TestForTrue ( ( Functions.BoolToInt ( VIDEO_MODE_MATRIX_FB[1].Value == 1 )) ) && ( Functions.TestForTrue ( ( Functions.BoolToInt ( DATA2 == 0 )) ) )) )  ) ) 
                                                                {
                                                                SELECTED_AUDIO_FOR_OUTPUT_FB[ DATA1 + 1 ] .Value = (ushort) ( DATA4 ) ; 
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
        
        
        // Cleared after every complete line has been parsed (or by FROM_MIDRA_OnChange_10 when a
        // parse fails), so that the next serial change event can start a new parse.
        TRAITE_BUFFER_IN_PROGRESS = (ushort) ( 0 ) ; 
        
        }
        
    /// <summary>
    /// Runs the full refresh: it blocks the command handlers, sends each query with a delay after
    /// it, then pulses NEXT_MODULE_REFRESH_OS and opens the handlers again. Replies that arrive
    /// meanwhile are parsed through FROM_MIDRA_OnChange_10 and fill the feedback outputs.
    /// </summary>
    object REFRESH_ALL_OnPush_0 ( Object __EventInfo__ )
    
        { 
        // Every handler follows this frame: it casts the event args and opens an execution
        // context. Exceptions go to ObjectCatchHandler, and ObjectFinallyHandler runs for the same
        // event args in every case.
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            
            // Cleared first so that pushes and level changes during the refresh are refused with a
            // message, rather than sending commands mixed in with the queries.
            MODULE_READY = (ushort) ( 0 ) ; 
            // While this is high, TRAITE_RX also skips its follow-up support and type queries
            // after each detection reply.
            REFRESH_IN_PROGRESS_FB.Value = (ushort) ( 1 ) ; 
            MESSAGE_TXT [ 1] . UpdateValue ( "Module audio initializing" ) ; 
            {
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 0 ) ;
                ushort __FN_FOREND_VAL__1 = (ushort)( 9 ); 
                int __FN_FORSTEP_VAL__1 = (int)1; 
                // With a positive step the loop runs while the counter lies between start and end.
                // It covers 0 to 9 and stops when the counter reaches 10, giving the zero-based
                // numbers of the 10 inputs the audio-presence arrays hold.
                for ( REFRESH_INPUT_COUNT  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (REFRESH_INPUT_COUNT  >= __FN_FORSTART_VAL__1) && (REFRESH_INPUT_COUNT  <= __FN_FOREND_VAL__1) ) : ( (REFRESH_INPUT_COUNT  <= __FN_FORSTART_VAL__1) && (REFRESH_INPUT_COUNT  >= __FN_FOREND_VAL__1) ) ; REFRESH_INPUT_COUNT  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    GET_AUDIO_INFOS (  __context__ , (ushort)( REFRESH_INPUT_COUNT )) ; 
                    // Delay suspends this handler between sends. At 30 per query, the 28 per-input
                    // queries add 840 delay units before the output and mode queries go out.
                    Functions.Delay (  (int) ( 30 ) ) ; 
                    } 
                
                } 
            
            {
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                ushort __FN_FOREND_VAL__1 = (ushort)( 18 ); 
                int __FN_FORSTEP_VAL__1 = (int)1; 
                // Inputs 1 to 18, one-based, for mute and level.
                for ( REFRESH_INPUT_COUNT  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (REFRESH_INPUT_COUNT  >= __FN_FORSTART_VAL__1) && (REFRESH_INPUT_COUNT  <= __FN_FOREND_VAL__1) ) : ( (REFRESH_INPUT_COUNT  <= __FN_FORSTART_VAL__1) && (REFRESH_INPUT_COUNT  >= __FN_FOREND_VAL__1) ) ; REFRESH_INPUT_COUNT  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    GET_INPUT_AUDIO_INFOS (  __context__ , (ushort)( REFRESH_INPUT_COUNT )) ; 
                    Functions.Delay (  (int) ( 30 ) ) ; 
                    } 
                
                } 
            
            // Mute and level queries for outputs 0 and 1, then the mode query. Their replies set
            // OUT_AUDIO_MUTE_FB, OUT_VOLUME_FB and the three audio mode outputs.
            TO_MIDRA [ 1] . UpdateValue ( "0,AUomu" ) ; 
            Functions.Delay (  (int) ( 5 ) ) ; 
            TO_MIDRA [ 1] . UpdateValue ( "1,AUomu" ) ; 
            Functions.Delay (  (int) ( 5 ) ) ; 
            TO_MIDRA [ 1] . UpdateValue ( "0,AUomv" ) ; 
            Functions.Delay (  (int) ( 5 ) ) ; 
            TO_MIDRA [ 1] . UpdateValue ( "1,AUomv" ) ; 
            Functions.Delay (  (int) ( 5 ) ) ; 
            TO_MIDRA [ 1] . UpdateValue ( "SGsam" ) ; 
            Functions.Delay (  (int) ( 5 ) ) ; 
            Functions.Delay (  (int) ( 100 ) ) ; 
            MESSAGE_TXT [ 1] . UpdateValue ( "Module audio initialized" ) ; 
            Functions.Delay (  (int) ( 100 ) ) ; 
            // Pulsed only after every query has gone out and the completion message is posted, so
            // whatever it drives starts after this module's queries.
            Functions.Pulse ( 1, NEXT_MODULE_REFRESH_OS ) ; 
            Functions.Delay (  (int) ( 10 ) ) ; 
            REFRESH_IN_PROGRESS_FB.Value = (ushort) ( 0 ) ; 
            // Set last; from here on the command handlers send to the device.
            MODULE_READY = (ushort) ( 1 ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Re-reads the mute and level of one input. The trigger index is one-based, like the input number
/// that GET_INPUT_AUDIO_INFOS sends, so it is used as it is.
/// </summary>
object CHECK_INPUT_INFOS_PB_OnPush_1 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        // Like every command handler, it only posts a message until MODULE_READY is 1.
        if ( Functions.TestForTrue ( ( Functions.BoolToInt ( MODULE_READY == 1 ))  ) ) 
            { 
            ASKED_INPUT = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            // The busy output is high only while the two queries are written, because
            // GET_INPUT_AUDIO_INFOS returns as soon as it sends. TRAITE_RX handles the replies
            // later.
            REFRESH_IN_PROGRESS_FB.Value = (ushort) ( 1 ) ; 
            GET_INPUT_AUDIO_INFOS (  __context__ , (ushort)( ASKED_INPUT )) ; 
            REFRESH_IN_PROGRESS_FB.Value = (ushort) ( 0 ) ; 
            } 
        
        else 
            { 
            MESSAGE_TXT [ 1] . UpdateValue ( "Module not initialized" ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Toggles the mute of one of 18 inputs by sending the opposite of the current IN_AUDIO_MUTE_FB.
/// Input 4 shown muted sends 4,0AUimu; shown unmuted, it sends 4,1AUimu. The feedback changes only
/// when the AUimu reply is parsed, so two pushes before a reply send the same command.
/// </summary>
object IN_AUDIO_MUTE_PB_OnPush_2 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        if ( Functions.TestForTrue ( ( Functions.BoolToInt ( MODULE_READY == 1 ))  ) ) 
            { 
            ASKED_INPUT = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            if ( Functions.TestForTrue ( ( Functions.BoolToInt ( IN_AUDIO_MUTE_FB[ ASKED_INPUT ].Value == 1 ))  ) ) 
                { 
                TO_MIDRA [ 1] . UpdateValue ( Functions.ItoA (  (int) ( ASKED_INPUT ) ) + "," + "0AUimu" ) ; 
                } 
            
            else 
                { 
                TO_MIDRA [ 1] . UpdateValue ( Functions.ItoA (  (int) ( ASKED_INPUT ) ) + "," + "1AUimu" ) ; 
                } 
            
            } 
        
        else 
            { 
            MESSAGE_TXT [ 1] . UpdateValue ( "Module not initialized" ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Same toggle for the two outputs, whose wire numbers are zero-based. The second button sends
/// 1,0AUomu or 1,1AUomu and reads its state back at ASKED_OUTPUT + 1.
/// </summary>
object OUT_AUDIO_MUTE_PB_OnPush_3 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        if ( Functions.TestForTrue ( ( Functions.BoolToInt ( MODULE_READY == 1 ))  ) ) 
            { 
            // Element 1 or 2 becomes wire number 0 or 1.
            ASKED_OUTPUT = (ushort) ( ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) - 1 ) ) ; 
            if ( Functions.TestForTrue ( ( Functions.BoolToInt ( OUT_AUDIO_MUTE_FB[ ASKED_OUTPUT + 1 ].Value == 1 ))  ) ) 
                { 
                TO_MIDRA [ 1] . UpdateValue ( Functions.ItoA (  (int) ( ASKED_OUTPUT ) ) + "," + "0AUomu" ) ; 
                } 
            
            else 
                { 
                TO_MIDRA [ 1] . UpdateValue ( Functions.ItoA (  (int) ( ASKED_OUTPUT ) ) + "," + "1AUomu" ) ; 
                } 
            
            } 
        
        else 
            { 
            MESSAGE_TXT [ 1] . UpdateValue ( "Module not initialized" ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sends the mode command with digit 0. The AUDIO_MODE_*_FB outputs change only when the SGsam
/// reply is parsed, not here.
/// </summary>
object AUDIO_MODE_NO_AUDIO_PB_OnPush_4 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        if ( Functions.TestForTrue ( ( Functions.BoolToInt ( MODULE_READY == 1 ))  ) ) 
            {
            TO_MIDRA [ 1] . UpdateValue ( "0SGsam" ) ; 
            }
        
        else 
            { 
            MESSAGE_TXT [ 1] . UpdateValue ( "Module not initialized" ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Mode command with digit 2. The parser maps that digit back to AUDIO_MODE_ROUTING_FB.
/// </summary>
object AUDIO_MODE_ROUTING_PB_OnPush_5 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        if ( Functions.TestForTrue ( ( Functions.BoolToInt ( MODULE_READY == 1 ))  ) ) 
            {
            TO_MIDRA [ 1] . UpdateValue ( "2SGsam" ) ; 
            }
        
        else 
            { 
            MESSAGE_TXT [ 1] . UpdateValue ( "Module not initialized" ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Mode command with digit 1. The parser maps that digit back to AUDIO_MODE_PRESET_FB.
/// </summary>
object AUDIO_MODE_PRESET_PB_OnPush_6 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        if ( Functions.TestForTrue ( ( Functions.BoolToInt ( MODULE_READY == 1 ))  ) ) 
            {
            TO_MIDRA [ 1] . UpdateValue ( "1SGsam" ) ; 
            }
        
        else 
            { 
            MESSAGE_TXT [ 1] . UpdateValue ( "Module not initialized" ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sends a level for one input, scaled down from 0 to 65535 by integer division by 257. 32768 on
/// input 3 sends 3,127AUile, and the reply returns 32639 rather than the original value.
/// </summary>
object IN_VOLUME_OnChange_7 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        if ( Functions.TestForTrue ( ( Functions.BoolToInt ( MODULE_READY == 1 ))  ) ) 
            { 
            ASKED_INPUT = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            // Every analog change sends a command, so a ramping level sends one command per
            // change.
            TO_MIDRA [ 1] . UpdateValue ( Functions.ItoA (  (int) ( ASKED_INPUT ) ) + "," + Functions.ItoA (  (int) ( ( IN_VOLUME[ ASKED_INPUT ] .UshortValue / 257 ) ) ) + "AUile" ) ; 
            } 
        
        else 
            { 
            MESSAGE_TXT [ 1] . UpdateValue ( "Module not initialized" ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Output level, scaled by 341: 65535 on the first output sends 0,192AUomv, and 32768 sends
/// 0,96AUomv. The wire number is one less than the signal index.
/// </summary>
object OUT_VOLUME_OnChange_8 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        if ( Functions.TestForTrue ( ( Functions.BoolToInt ( MODULE_READY == 1 ))  ) ) 
            { 
            ASKED_OUTPUT = (ushort) ( ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) - 1 ) ) ; 
            TO_MIDRA [ 1] . UpdateValue ( Functions.ItoA (  (int) ( ASKED_OUTPUT ) ) + "," + Functions.ItoA (  (int) ( ( OUT_VOLUME[ ASKED_OUTPUT + 1 ] .UshortValue / 341 ) ) ) + "AUomv" ) ; 
            } 
        
        else 
            { 
            MESSAGE_TXT [ 1] . UpdateValue ( "Module not initialized" ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sends the audio chosen for one of two outputs. The form depends on the audio mode feedback and,
/// in preset mode, on the video mode feedback. ASKED_OUTPUT stays one-based here and is lowered by
/// 1 only where the wire needs it. If none of the three audio mode outputs is high, nothing is sent
/// and no message appears.
/// </summary>
object SELECT_AUDIO_FOR_OUTPUT_OnChange_9 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        if ( Functions.TestForTrue ( ( Functions.BoolToInt ( MODULE_READY == 1 ))  ) ) 
            { 
            ASKED_OUTPUT = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            // No-audio mode refuses the selection before the value is checked.
            if ( Functions.TestForTrue ( ( Functions.BoolToInt ( AUDIO_MODE_NO_AUDIO_FB.Value == 1 ))  ) ) 
                { 
                MESSAGE_TXT [ 1] . UpdateValue ( "Not available in No Audio mode" ) ; 
                } 
            
            else 
                { 
                if ( Functions.TestForTrue ( ( Functions.BoolToInt ( AUDIO_MODE_ROUTING_FB.Value == 1 ))  ) ) 
                    { 
                    // Only values 0 to 10 are sent: output 1 set to 3 sends 0,3AUodi, and 11 or
                    // more posts a message instead.
                    if ( Functions.TestForTrue ( ( Functions.BoolToInt ( SELECT_AUDIO_FOR_OUTPUT[ ASKED_OUTPUT ].UshortValue < 11 ))  ) ) 
                        {
                        TO_MIDRA [ 1] . UpdateValue ( Functions.ItoA (  (int) ( ASKED_OUTPUT - 1 ) ) + "," + Functions.ItoA (  (int) ( SELECT_AUDIO_FOR_OUTPUT[ ASKED_OUTPUT ].UshortValue ) ) + "AUodi" ) ; 
                        }
                    
                    else 
                        {
                        MESSAGE_TXT [ 1] . UpdateValue ( "Value Not available" ) ; 
                        }
                    
                    } 
                
                else 
                    { 
                    if ( Functions.TestForTrue ( ( Functions.BoolToInt ( AUDIO_MODE_PRESET_FB.Value == 1 ))  ) ) 
                        { 
                        // Preset mode applies the same 0 to 10 range check before the video mode
                        // is consulted.
                        if ( Functions.TestForTrue ( ( Functions.BoolToInt ( SELECT_AUDIO_FOR_OUTPUT[ ASKED_OUTPUT ].UshortValue < 11 ))  ) ) 
                            { 
                            // Mixer or quad takes priority over matrix. The first field is always
                            // 0 and the output goes in the second field. A second command,
                            // 0,1PUscu, is appended to the same string.
                            if ( Functions.TestForTrue ( Functions.BoolToInt (  ( Functions.TestForTrue ( ( Functions.BoolToInt ( VIDEO_MODE_MIXEUR_FB[1].Value == 1 )) ) || ( Functions.TestForTrue ( ( Functions.BoolToInt ( VIDEO_MODE_QUAD_FB[1].Value == 1 )) ) )) )  ) ) 
                                { 
                                if ( Functions.TestForTrue ( ( Functions.BoolToInt ( ASKED_OUTPUT == 1 ))  ) ) 
                                    {
                                    // Output 1 set to 5 sends 0,0,7,5PRinp0,1PUscu; any other
                                    // output uses 0,1,7 instead.
                                    TO_MIDRA [ 1] . UpdateValue ( "0,0,7," + Functions.ItoA (  (int) ( SELECT_AUDIO_FOR_OUTPUT[ ASKED_OUTPUT ].UshortValue ) ) + "PRinp" + "0,1PUscu" ) ; 
                                    }
                                
                                else 
                                    {
                                    TO_MIDRA [ 1] . UpdateValue ( "0,1,7," + Functions.ItoA (  (int) ( SELECT_AUDIO_FOR_OUTPUT[ ASKED_OUTPUT ].UshortValue ) ) + "PRinp" + "0,1PUscu" ) ; 
                                    }
                                
                                } 
                            
                            else 
                                {
                                // Reached only when neither mixer nor quad is high.
                                if ( Functions.TestForTrue ( ( Functions.BoolToInt ( VIDEO_MODE_MATRIX_FB[1].Value == 1 ))  ) ) 
                                    {
                                    // Matrix puts the output number in the first field and in the
                                    // appended command: output 2 set to 4 sends
                                    // 1,0,7,4PRinp1,1PUscu.
                                    TO_MIDRA [ 1] . UpdateValue ( Functions.ItoA (  (int) ( ASKED_OUTPUT - 1 ) ) + ",0,7," + Functions.ItoA (  (int) ( SELECT_AUDIO_FOR_OUTPUT[ ASKED_OUTPUT ].UshortValue ) ) + "PRinp" + Functions.ItoA (  (int) ( ASKED_OUTPUT - 1 ) ) + ",1PUscu" ) ; 
                                    }
                                
                                else 
                                    {
                                    MESSAGE_TXT [ 1] . UpdateValue ( "Video mode not initialized. Check video mode FB to audio module" ) ; 
                                    }
                                
                                }
                            
                            } 
                        
                        else 
                            { 
                            MESSAGE_TXT [ 1] . UpdateValue ( "Value Not available" ) ; 
                            } 
                        
                        } 
                    
                    }
                
                }
            
            } 
        
        else 
            { 
            MESSAGE_TXT [ 1] . UpdateValue ( "Module not initialized" ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

object FROM_MIDRA_OnChange_10 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        // A parse already under way is left to read this change's text, so only one TRAITE_RX runs
        // at a time.
        if ( Functions.TestForTrue ( ( Functions.BoolToInt ( TRAITE_BUFFER_IN_PROGRESS == 0 ))  ) ) 
            {
            TRAITE_RX (  __context__  ) ; 
            }
        
        
    }
    // A parse that fails part-way clears its busy flag, so the next change parses again.
    catch(Exception e) { TRAITE_BUFFER_IN_PROGRESS = (ushort) ( 0 ) ; ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Creates the string workspaces and every signal object, registering each under its number in its
/// kind's list. Handlers are attached last, after all the inputs they hang on exist.
/// </summary>
public override void LogosSplusInitialize()
 { 
 _SplusNVRAM = new SplusNVRAM( this );
 // Capacities: 250 characters for an outgoing query string, 50 for one reply line and 1000 for
 // removed prefixes.
 REFRESH_DATA_TO_SEND  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 250, this );
 STRING_TO_PARSE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 50, this );
 TRASH  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 1000, this );
 REFRESH_ALL  = new Crestron.Logos.SplusObjects.DigitalInput( REFRESH_ALL__DigitalInput__, this );
 m_DigitalInputList.Add( REFRESH_ALL__DigitalInput__, REFRESH_ALL );
 
 AUDIO_MODE_NO_AUDIO_PB  = new Crestron.Logos.SplusObjects.DigitalInput( AUDIO_MODE_NO_AUDIO_PB__DigitalInput__, this );
 m_DigitalInputList.Add( AUDIO_MODE_NO_AUDIO_PB__DigitalInput__, AUDIO_MODE_NO_AUDIO_PB );
 
 AUDIO_MODE_ROUTING_PB  = new Crestron.Logos.SplusObjects.DigitalInput( AUDIO_MODE_ROUTING_PB__DigitalInput__, this );
 m_DigitalInputList.Add( AUDIO_MODE_ROUTING_PB__DigitalInput__, AUDIO_MODE_ROUTING_PB );
 
 AUDIO_MODE_PRESET_PB  = new Crestron.Logos.SplusObjects.DigitalInput( AUDIO_MODE_PRESET_PB__DigitalInput__, this );
 m_DigitalInputList.Add( AUDIO_MODE_PRESET_PB__DigitalInput__, AUDIO_MODE_PRESET_PB );
 
 // Each element gets number base + i and also stores the base. It is placed at i + 1 because
 // InOutArray is indexed from 1.
 CHECK_INPUT_INFOS_PB = new InOutArray<DigitalInput>( 18, this );
 for( uint i = 0; i < 18; i++ )
 {
     CHECK_INPUT_INFOS_PB[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( CHECK_INPUT_INFOS_PB__DigitalInput__ + i, CHECK_INPUT_INFOS_PB__DigitalInput__, this );
     m_DigitalInputList.Add( CHECK_INPUT_INFOS_PB__DigitalInput__ + i, CHECK_INPUT_INFOS_PB[i+1] );
 }
 
 IN_AUDIO_MUTE_PB = new InOutArray<DigitalInput>( 18, this );
 for( uint i = 0; i < 18; i++ )
 {
     IN_AUDIO_MUTE_PB[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( IN_AUDIO_MUTE_PB__DigitalInput__ + i, IN_AUDIO_MUTE_PB__DigitalInput__, this );
     m_DigitalInputList.Add( IN_AUDIO_MUTE_PB__DigitalInput__ + i, IN_AUDIO_MUTE_PB[i+1] );
 }
 
 OUT_AUDIO_MUTE_PB = new InOutArray<DigitalInput>( 2, this );
 for( uint i = 0; i < 2; i++ )
 {
     OUT_AUDIO_MUTE_PB[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( OUT_AUDIO_MUTE_PB__DigitalInput__ + i, OUT_AUDIO_MUTE_PB__DigitalInput__, this );
     m_DigitalInputList.Add( OUT_AUDIO_MUTE_PB__DigitalInput__ + i, OUT_AUDIO_MUTE_PB[i+1] );
 }
 
 VIDEO_MODE_MIXEUR_FB = new InOutArray<DigitalInput>( 1, this );
 for( uint i = 0; i < 1; i++ )
 {
     VIDEO_MODE_MIXEUR_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( VIDEO_MODE_MIXEUR_FB__DigitalInput__ + i, VIDEO_MODE_MIXEUR_FB__DigitalInput__, this );
     m_DigitalInputList.Add( VIDEO_MODE_MIXEUR_FB__DigitalInput__ + i, VIDEO_MODE_MIXEUR_FB[i+1] );
 }
 
 VIDEO_MODE_MATRIX_FB = new InOutArray<DigitalInput>( 1, this );
 for( uint i = 0; i < 1; i++ )
 {
     VIDEO_MODE_MATRIX_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( VIDEO_MODE_MATRIX_FB__DigitalInput__ + i, VIDEO_MODE_MATRIX_FB__DigitalInput__, this );
     m_DigitalInputList.Add( VIDEO_MODE_MATRIX_FB__DigitalInput__ + i, VIDEO_MODE_MATRIX_FB[i+1] );
 }
 
 VIDEO_MODE_QUAD_FB = new InOutArray<DigitalInput>( 1, this );
 for( uint i = 0; i < 1; i++ )
 {
     VIDEO_MODE_QUAD_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( VIDEO_MODE_QUAD_FB__DigitalInput__ + i, VIDEO_MODE_QUAD_FB__DigitalInput__, this );
     m_DigitalInputList.Add( VIDEO_MODE_QUAD_FB__DigitalInput__ + i, VIDEO_MODE_QUAD_FB[i+1] );
 }
 
 REFRESH_IN_PROGRESS_FB = new Crestron.Logos.SplusObjects.DigitalOutput( REFRESH_IN_PROGRESS_FB__DigitalOutput__, this );
 m_DigitalOutputList.Add( REFRESH_IN_PROGRESS_FB__DigitalOutput__, REFRESH_IN_PROGRESS_FB );
 
 NEXT_MODULE_REFRESH_OS = new Crestron.Logos.SplusObjects.DigitalOutput( NEXT_MODULE_REFRESH_OS__DigitalOutput__, this );
 m_DigitalOutputList.Add( NEXT_MODULE_REFRESH_OS__DigitalOutput__, NEXT_MODULE_REFRESH_OS );
 
 AUDIO_MODE_NO_AUDIO_FB = new Crestron.Logos.SplusObjects.DigitalOutput( AUDIO_MODE_NO_AUDIO_FB__DigitalOutput__, this );
 m_DigitalOutputList.Add( AUDIO_MODE_NO_AUDIO_FB__DigitalOutput__, AUDIO_MODE_NO_AUDIO_FB );
 
 AUDIO_MODE_ROUTING_FB = new Crestron.Logos.SplusObjects.DigitalOutput( AUDIO_MODE_ROUTING_FB__DigitalOutput__, this );
 m_DigitalOutputList.Add( AUDIO_MODE_ROUTING_FB__DigitalOutput__, AUDIO_MODE_ROUTING_FB );
 
 AUDIO_MODE_PRESET_FB = new Crestron.Logos.SplusObjects.DigitalOutput( AUDIO_MODE_PRESET_FB__DigitalOutput__, this );
 m_DigitalOutputList.Add( AUDIO_MODE_PRESET_FB__DigitalOutput__, AUDIO_MODE_PRESET_FB );
 
 // Output arrays pass only their own number, with no base.
 IN_AUDIO_SUPPORTED_FB = new InOutArray<DigitalOutput>( 10, this );
 for( uint i = 0; i < 10; i++ )
 {
     IN_AUDIO_SUPPORTED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( IN_AUDIO_SUPPORTED_FB__DigitalOutput__ + i, this );
     m_DigitalOutputList.Add( IN_AUDIO_SUPPORTED_FB__DigitalOutput__ + i, IN_AUDIO_SUPPORTED_FB[i+1] );
 }
 
 IN_AUDIO_DETECTED_FB = new InOutArray<DigitalOutput>( 10, this );
 for( uint i = 0; i < 10; i++ )
 {
     IN_AUDIO_DETECTED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( IN_AUDIO_DETECTED_FB__DigitalOutput__ + i, this );
     m_DigitalOutputList.Add( IN_AUDIO_DETECTED_FB__DigitalOutput__ + i, IN_AUDIO_DETECTED_FB[i+1] );
 }
 
 IN_AUDIO_MUTE_FB = new InOutArray<DigitalOutput>( 18, this );
 for( uint i = 0; i < 18; i++ )
 {
     IN_AUDIO_MUTE_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( IN_AUDIO_MUTE_FB__DigitalOutput__ + i, this );
     m_DigitalOutputList.Add( IN_AUDIO_MUTE_FB__DigitalOutput__ + i, IN_AUDIO_MUTE_FB[i+1] );
 }
 
 OUT_AUDIO_MUTE_FB = new InOutArray<DigitalOutput>( 2, this );
 for( uint i = 0; i < 2; i++ )
 {
     OUT_AUDIO_MUTE_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( OUT_AUDIO_MUTE_FB__DigitalOutput__ + i, this );
     m_DigitalOutputList.Add( OUT_AUDIO_MUTE_FB__DigitalOutput__ + i, OUT_AUDIO_MUTE_FB[i+1] );
 }
 
 IN_VOLUME = new InOutArray<AnalogInput>( 18, this );
 for( uint i = 0; i < 18; i++ )
 {
     IN_VOLUME[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( IN_VOLUME__AnalogSerialInput__ + i, IN_VOLUME__AnalogSerialInput__, this );
     m_AnalogInputList.Add( IN_VOLUME__AnalogSerialInput__ + i, IN_VOLUME[i+1] );
 }
 
 OUT_VOLUME = new InOutArray<AnalogInput>( 2, this );
 for( uint i = 0; i < 2; i++ )
 {
     OUT_VOLUME[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( OUT_VOLUME__AnalogSerialInput__ + i, OUT_VOLUME__AnalogSerialInput__, this );
     m_AnalogInputList.Add( OUT_VOLUME__AnalogSerialInput__ + i, OUT_VOLUME[i+1] );
 }
 
 IN_ACTIVE_PLUG_FB = new InOutArray<AnalogInput>( 10, this );
 for( uint i = 0; i < 10; i++ )
 {
     IN_ACTIVE_PLUG_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( IN_ACTIVE_PLUG_FB__AnalogSerialInput__ + i, IN_ACTIVE_PLUG_FB__AnalogSerialInput__, this );
     m_AnalogInputList.Add( IN_ACTIVE_PLUG_FB__AnalogSerialInput__ + i, IN_ACTIVE_PLUG_FB[i+1] );
 }
 
 SELECT_AUDIO_FOR_OUTPUT = new InOutArray<AnalogInput>( 2, this );
 for( uint i = 0; i < 2; i++ )
 {
     SELECT_AUDIO_FOR_OUTPUT[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( SELECT_AUDIO_FOR_OUTPUT__AnalogSerialInput__ + i, SELECT_AUDIO_FOR_OUTPUT__AnalogSerialInput__, this );
     m_AnalogInputList.Add( SELECT_AUDIO_FOR_OUTPUT__AnalogSerialInput__ + i, SELECT_AUDIO_FOR_OUTPUT[i+1] );
 }
 
 IN_AUDIO_TYPE_FB = new InOutArray<AnalogOutput>( 10, this );
 for( uint i = 0; i < 10; i++ )
 {
     IN_AUDIO_TYPE_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( IN_AUDIO_TYPE_FB__AnalogSerialOutput__ + i, this );
     m_AnalogOutputList.Add( IN_AUDIO_TYPE_FB__AnalogSerialOutput__ + i, IN_AUDIO_TYPE_FB[i+1] );
 }
 
 IN_VOLUME_FB = new InOutArray<AnalogOutput>( 18, this );
 for( uint i = 0; i < 18; i++ )
 {
     IN_VOLUME_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( IN_VOLUME_FB__AnalogSerialOutput__ + i, this );
     m_AnalogOutputList.Add( IN_VOLUME_FB__AnalogSerialOutput__ + i, IN_VOLUME_FB[i+1] );
 }
 
 OUT_VOLUME_FB = new InOutArray<AnalogOutput>( 2, this );
 for( uint i = 0; i < 2; i++ )
 {
     OUT_VOLUME_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( OUT_VOLUME_FB__AnalogSerialOutput__ + i, this );
     m_AnalogOutputList.Add( OUT_VOLUME_FB__AnalogSerialOutput__ + i, OUT_VOLUME_FB[i+1] );
 }
 
 SELECTED_AUDIO_FOR_OUTPUT_FB = new InOutArray<AnalogOutput>( 2, this );
 for( uint i = 0; i < 2; i++ )
 {
     SELECTED_AUDIO_FOR_OUTPUT_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( SELECTED_AUDIO_FOR_OUTPUT_FB__AnalogSerialOutput__ + i, this );
     m_AnalogOutputList.Add( SELECTED_AUDIO_FOR_OUTPUT_FB__AnalogSerialOutput__ + i, SELECTED_AUDIO_FOR_OUTPUT_FB[i+1] );
 }
 
 MESSAGE_TXT = new InOutArray<StringOutput>( 1, this );
 for( uint i = 0; i < 1; i++ )
 {
     MESSAGE_TXT[i+1] = new Crestron.Logos.SplusObjects.StringOutput( MESSAGE_TXT__AnalogSerialOutput__ + i, this );
     m_StringOutputList.Add( MESSAGE_TXT__AnalogSerialOutput__ + i, MESSAGE_TXT[i+1] );
 }
 
 TO_MIDRA = new InOutArray<StringOutput>( 1, this );
 for( uint i = 0; i < 1; i++ )
 {
     TO_MIDRA[i+1] = new Crestron.Logos.SplusObjects.StringOutput( TO_MIDRA__AnalogSerialOutput__ + i, this );
     m_StringOutputList.Add( TO_MIDRA__AnalogSerialOutput__ + i, TO_MIDRA[i+1] );
 }
 
 FROM_MIDRA = new InOutArray<BufferInput>( 1, this );
 for( uint i = 0; i < 1; i++ )
 {
     // The reply buffer holds up to 5000 characters until TRAITE_RX removes complete lines.
     FROM_MIDRA[i+1] = new Crestron.Logos.SplusObjects.BufferInput( FROM_MIDRA__AnalogSerialInput__ + i, FROM_MIDRA__AnalogSerialInput__, 5000, this );
     m_StringInputList.Add( FROM_MIDRA__AnalogSerialInput__ + i, FROM_MIDRA[i+1] );
 }
 
 
 // Each array element gets its own wrapper, but all the wrappers call the same method, which reads
 // the element index from the event.
 REFRESH_ALL.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESH_ALL_OnPush_0, false ) );
 for( uint i = 0; i < 18; i++ )
     CHECK_INPUT_INFOS_PB[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( CHECK_INPUT_INFOS_PB_OnPush_1, false ) );
     
 for( uint i = 0; i < 18; i++ )
     IN_AUDIO_MUTE_PB[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( IN_AUDIO_MUTE_PB_OnPush_2, false ) );
     
 for( uint i = 0; i < 2; i++ )
     OUT_AUDIO_MUTE_PB[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( OUT_AUDIO_MUTE_PB_OnPush_3, false ) );
     
 AUDIO_MODE_NO_AUDIO_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( AUDIO_MODE_NO_AUDIO_PB_OnPush_4, false ) );
 AUDIO_MODE_ROUTING_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( AUDIO_MODE_ROUTING_PB_OnPush_5, false ) );
 AUDIO_MODE_PRESET_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( AUDIO_MODE_PRESET_PB_OnPush_6, false ) );
 for( uint i = 0; i < 18; i++ )
     IN_VOLUME[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( IN_VOLUME_OnChange_7, false ) );
     
 for( uint i = 0; i < 2; i++ )
     OUT_VOLUME[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( OUT_VOLUME_OnChange_8, false ) );
     
 for( uint i = 0; i < 2; i++ )
     SELECT_AUDIO_FOR_OUTPUT[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( SELECT_AUDIO_FOR_OUTPUT_OnChange_9, false ) );
     
 for( uint i = 0; i < 1; i++ )
     FROM_MIDRA[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( FROM_MIDRA_OnChange_10, false ) );
     
 
 _SplusNVRAM.PopulateCustomAttributeList( true );
 
 NVRAM = _SplusNVRAM;
 
 }

public override void LogosSimplSharpInitialize()
{
}
 
 public UserModuleClass_MIDRA_AUDIO_V1_11 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
 /// <summary>
 /// Returns 1 for null and 0 otherwise.
 /// </summary>
 public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
 
 /// <summary>
 /// Declares no fields, so the NVRAM structure assigned in LogosSplusInitialize stores nothing.
 /// </summary>
 [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ){}
        
         
    }
    
/// <summary>
/// Wraps CEvent so that its Boolean results come back as 1 or 0.
/// </summary>
public class __CEvent__ : CEvent
		{
		    public __CEvent__() : base() {}
		    public void Close() { base.Close(); }
		
		    public int Reset() { return base.Reset() ? 1 : 0; }
		    
		    public int Set() { return base.Set() ? 1 : 0; }
		    
		    public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
		    
		    
		} 
		
/// <summary>
/// Wraps CMutex so that waiting returns 1 or 0 instead of a Boolean.
/// </summary>
public class __CMutex__ : CMutex
		{
		    public __CMutex__() : base() {}
		    public void Close() { base.Close(); }
		
		    public void ReleaseMutex() { base.ReleaseMutex(); }
		    
		    public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
		    
		}
		; 
	}
	
}
