/*
 * Runs the knee level from the injury story through the emergency call, first aid, checkup and
 * operation to the next button. The first test lets knee_surgery_script run on its timer and only
 * presses the dial buttons. The other two disable it and call its handlers directly, while Drop,
 * Hold, Stroke and Run place tools and advance time. Each stage is judged by the objects it
 * enables at its end and by the buttons and indicators it reveals along the way.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class KneeTests : SceneTest
{
    static readonly Vector3 Down = new Vector3(0f, -10f, 0f);

    [Fact]
    public void EmergencyCallAndFirstAidBringThePatientToTheCheckup()
    {
        var knee = Script<knee_surgery_script>("knee_surgery");
        Make("football_s", "football2", "call_s", "dialing_number_s", "ambulance_s", "tyres", "door_s", "strecture_s",
            "Canvas", "dr_lips", "voice_text", "tissue_white/tissue", "indicator", "blood_layer", "rubbing_s",
            "tissue_white_red", "normal_lips", "sad_lips", "injection_icon/injection_collison_point",
            "injection_firstaid_indicator", "Injection_s", "bp_indicator", "medicine_icon", "doctor_text/words");
        var words = O("words").AddComponent<PlayingText_knee>();
        words.message = new[] { "Easy" };
        words.myText = O("words").GetComponent<Text>();
        Add<Drag>("tissue", "injection_icon");
        O("tissue").tag = "tissue_paper";
        O("blood_layer").tag = "blood_layer";
        O("injection_collison_point").tag = "injection";
        Add<knee_surgery_collision_script>("blood_layer", "injection_firstaid_indicator");
        // The keypad, the black layer and the later-stage objects start inactive, and the black
        // layer fully transparent. So each one can only appear through the story's own steps.
        Inactive("doctor_text", "black_layer", "nine_button", "one_button", "one_one_button", "dial_button",
            "animated_injection", "checkup_scene", "checkup_canvas");
        O("black_layer").GetComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
        O("injection_firstaid_indicator").GetComponent<BoxCollider>().enabled = false;

        // After 7.5 seconds the keypad is expected up. Nine, one, one and dial are pressed in that
        // order, and 25 seconds cover the call and the doctor's typed line.
        Host.Run(7.5f);
        Assert.True(O("nine_button").activeSelf);
        knee.press_nine();
        knee.press_one();
        knee.press_one_one();
        knee.press_dial_button();
        Host.Run(25f);
        Assert.Equal("Easy", words.myText.text);

        Host.Press(O("tissue"), O("tissue").transform.position);
        // The loop repeats Touch then Part until Touch returns false or 30 passes are made. The
        // cap stops a layer that never clears from looping forever.
        for (int wipe = 0; wipe < 30 && Host.Touch(O("tissue"), O("blood_layer")); wipe++) Host.Part(O("tissue"), O("blood_layer"));
        Host.Release();
        Host.Run(1.5f);
        // The injection icon must accept a press after the wiping. Its collision point, dropped on
        // the first-aid indicator and released, should start the animated injection. Twenty
        // seconds later the checkup replaces the ambulance scene.
        Assert.True(Host.Press(O("injection_icon"), O("injection_icon").transform.position));
        Drop("injection_collison_point", "injection_firstaid_indicator");
        Host.Release();
        Assert.True(O("animated_injection").activeSelf);
        Host.Run(20f);

        Assert.True(O("checkup_scene").activeSelf);
        Assert.True(O("checkup_canvas").activeSelf);
        Assert.False(O("ambulance_scene").activeSelf);
    }

    [Fact]
    public void CheckupOpensTheOperation()
    {
        var knee = Script<knee_surgery_script>("knee_surgery");
        knee.enabled = false;
        string[] zones = { "medicen_colider", "blood_layer2", "xray_colider" };
        Make(zones);
        Make("click_1", "click_2", "bp_indicator", "tablet", "lipsssssss", "open_for_eat_lips",
            "water_glass_icon/bottom_layer", "water_s", "mid_layer", "tissue_white/tissue", "indicator", "rubbing_s",
            "tissue_white_red", "xray_icon/xray_tool", "xray_s", "xray_bg", "move_layer", "bone", "light_button",
            "light_on_off", "medicen_icon", "cotton_tool");
        Add<Drag1_knee>("tablet", "water_glass_icon", "xray_icon");
        Add<Drag>("tissue");
        O("tissue").tag = "tissue_paper";
        Add<knee_surgery_collision_script>(zones);
        Inactive("operation_scene", "operation_canvas");
        // The bone starts fully transparent and the light button disabled, so the later checks
        // show the x-ray and its wait changed them.
        O("bone").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        O("light_button").GetComponent<Button>().enabled = false;

        Drop("tablet", "medicen_colider");
        Host.Run(1.5f);
        // The tablet goes in first, then the water glass's bottom layer, both onto the medicine
        // zone.
        Drop("bottom_layer", "medicen_colider");
        Host.Run(5f);
        // Here the loop body is empty: Touch alone repeats until it returns false, capped at 30
        // passes.
        for (int wipe = 0; wipe < 30 && Host.Touch(O("tissue"), O("blood_layer2")); wipe++) { }
        Host.Run(1.5f);
        Drop("xray_tool", "xray_colider");
        Host.Run(5f);
        // Pulling the x-ray away after five seconds must leave the bone at zero alpha. The scan
        // then restarts and gets 41 seconds, after which the light button is expected enabled.
        Host.Part(O("xray_tool"), O("xray_colider"));
        Assert.Equal(0f, O("bone").GetComponent<SpriteRenderer>().color.a);
        Drop("xray_tool", "xray_colider");
        Host.Run(41f);
        Assert.True(O("light_button").GetComponent<Button>().enabled);
        // Turning the light on ends the checkup. Five seconds later the operation scene and canvas
        // are active and the cotton tool is live.
        knee.light_on_func();
        Host.Run(5f);

        Assert.True(O("operation_scene").activeSelf);
        Assert.True(O("operation_canvas").activeSelf);
        Assert.False(O("checkup_scene").activeSelf);
        Assert.True(Live("cotton_tool"));
    }

    [Fact]
    public void OperationEndsWithTheNextButton()
    {
        var knee = Script<knee_surgery_script>("knee_surgery");
        knee.enabled = false;
        var stitches = Enumerable.Range(0, 8).Select(i => "stich (" + i + ")").ToArray();
        string[] zones = { "line_colider", "cut_colider", "micro_colider", "sessior_colider", "bandag_png2" };
        string[] strokes = { "cottontool_with_mask", "cutter_with_mask", "knee_sticher_drag", "bandage_with_mask" };
        Make(stitches);
        Make(zones);
        Make(strokes);
        Make("click_1", "cotton_tool", "medicen_mask", "medicen_png", "operation_indicator", "rubbing_s", "medicen_icon",
            "cutter_button", "cutter_icon/cutter_tool", "leg_cut1 (0)", "cut_mask", "knife_s", "rightopen_tool",
            "leftopen_tool", "van_cutting_area", "microscope_icon/microscope_tool", "ultrasound_scan_s", "yellow_cut_mask",
            "sessior_icon", "bottom", "up", "bone_set", "stich_layer", "knee_stiches_icon", "knee_sticher_tool",
            "stitch_s", "bandage_icon", "bandage_mask", "bandag_png", "bandage_icon2", "next_button_func", "final_S",
            "endpar");
        Add<knee_operation_parts_collision>(zones);
        Add<Marker_Script_knee>(strokes);
        Add<Drag1_knee>("cotton_tool", "cutter_icon", "microscope_icon", "sessior_icon", "knee_stiches_icon",
            "bandage_icon", "bandage_icon2");
        // The bone-set script is kept so that its bone_working_complete can be called directly
        // below.
        var bones = O("bone_set").AddComponent<sessior_moment_script>();
        Inactive("cutter_button", "movment_button", "microscope_show_innerview");

        Drop("cotton_tool", "line_colider");
        Hold("cottontool_with_mask", Down);
        // Only 0.35 seconds pass before At, then one more second before the cutter button is
        // expected.
        Host.Run(0.35f);
        At("cotton_tool", 0.099f, 1.21f);
        Host.Run(1f);
        Assert.True(O("cutter_button").activeSelf);
        knee.cutter_button_func();
        knee.cutter_button_sprite(1);
        Drop("cutter_tool", "cut_colider");
        Host.Run(1.5f);
        Hold("cutter_with_mask", Down);
        At("cutter_icon", 0.079f, -3.77f);
        Host.Run(5f);
        Drop("microscope_tool", "micro_colider");
        Host.Run(4.5f);
        Assert.True(O("microscope_show_innerview").activeSelf);
        Drop("sessior_icon", "sessior_colider");
        Host.Run(1.5f);
        Assert.True(O("movment_button").activeSelf);
        // Moving starts the bone-set animator. Stop and move again come before the direct
        // completion call, and eight seconds later the move button and microscope view are hidden.
        knee.sessior_move();
        Assert.True(O("bone_set").GetComponent<Animator>().enabled);
        knee.sessior_stop();
        knee.sessior_move();
        bones.bone_working_complete();
        Host.Run(8f);
        Assert.False(O("movment_button").activeSelf);
        Assert.False(O("microscope_show_innerview").activeSelf);
        Drop("knee_stiches_icon", "cut_colider");
        Hold("knee_sticher_drag", Down);
        At("knee_stiches_icon", 5.58f, -3.92f);
        Host.Run(1.5f);
        Drop("bandage_icon", "cut_colider");
        // The bandage uses Stroke rather than Hold. A second bandage icon then goes onto
        // bandag_png2.
        Stroke("bandage_with_mask", Down);
        Host.Run(3.5f);
        Drop("bandage_icon2", "bandag_png2");
        Host.Run(1.5f);

        // Both exits of the finished operation are checked through the shared helper.
        NextAndBackLoadTheSelection<knee_surgery_script>(knee.next_button_function, script => script.back_func);
    }
}
