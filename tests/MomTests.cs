/*
 * Runs the mom level through its story, checkup and operation. The story test lets
 * mom_operation_script run on its timer and checks how the doctor's words are typed. The checkup
 * and operation tests disable the script and drive each step through its button handlers, tool
 * drops onto collider zones and timed runs. They check the scene objects each stage turns on and
 * off.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MomTests : SceneTest
{
    /// <summary>
    /// Direction for Hold and Stroke on this level, whose strokes run to the right.
    /// </summary>
    static readonly Vector3 Right = new Vector3(10f, 0f, 0f);

    [Fact]
    public void StoryTypesTheDoctorsWordsThenOpensTheCheckup()
    {
        Script<mom_operation_script>();
        Make("pain_s", "Canvas", "dr_lips", "voice_text", "temp_button", "doctor_text/words");
        var words = O("words").AddComponent<PlayingText_mom>();
        words.message = new[] { "Ow" };
        words.myText = O("words").GetComponent<Text>();
        Inactive("doctor_text", "checkup_scene", "checkup_canvas");
        O("temp_button").GetComponent<Button>().enabled = false;

        // At 3.15 seconds the doctor text is up and only the first letter of "Ow" is typed. By 0.1
        // seconds later the whole line shows and the lips animator has stopped, but the checkup is
        // not open yet.
        Host.Run(3.15f);
        Assert.True(O("doctor_text").activeSelf);
        Assert.Equal("O", words.myText.text);
        Host.Run(0.1f);
        Assert.Equal("Ow", words.myText.text);
        Assert.False(O("dr_lips").GetComponent<Animator>().enabled);
        Assert.False(O("checkup_scene").activeSelf);

        // Two more seconds bring in the checkup and hide the story. One second after that the
        // temperature button is expected enabled.
        Host.Run(2f);
        Assert.True(O("checkup_scene").activeSelf);
        Assert.True(O("checkup_canvas").activeSelf);
        Assert.False(O("mom_Story").activeSelf);
        Host.Run(1f);
        Assert.True(O("temp_button").GetComponent<Button>().enabled);
    }

    [Fact]
    public void CheckupFadesIntoTheOperation()
    {
        var mom = Script<mom_operation_script>();
        mom.enabled = false;
        string[] zones = { "temp_colider", "ecg_colider", "bp_colider", "ultrasound_colider" };
        Make(zones);
        Make("click_1", "temp_button", "temp_icon", "bp_indicator", "object_particle", "ecg_icon/ecg_tool",
            "ecg_machine/wave", "ecg_s", "bp_icon/bp_tool", "ultrasound_icon/ultrasound_tool", "ultrasound_scan_s",
            "baby", "normal_lips", "pain_lips");
        Add<Drag1_mom>("temp_icon", "ecg_icon", "bp_icon", "ultrasound_icon");
        Add<mom_checkup_parts_collision>(zones);
        Inactive("wave", "temp_button_panal", "operation_scene", "operation_canvas", "black_layer");
        // The black layer and the baby start fully transparent. The early check on the baby shows
        // it stays hidden when the scan is cut short.
        O("black_layer").GetComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
        O("baby").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);

        mom.temp_button_func();
        mom.temp_button_sprite(2);
        Drop("temp_icon", "temp_colider");
        Host.Run(7f);
        // The temperature shown after seven seconds must parse as a whole number from 99 to 103
        // inclusive.
        Assert.InRange(int.Parse(O("temp_text").GetComponent<Text>().text), 99, 103);
        Drop("ecg_tool", "ecg_colider");
        Host.Run(13.5f);
        Drop("bp_tool", "bp_colider");
        Host.Run(1.5f);
        Drop("ultrasound_tool", "ultrasound_colider");
        Host.Run(2f);
        // Parting the ultrasound after two seconds leaves the baby invisible. The scan restarts,
        // and 45 seconds later the machine is hidden and the operation has replaced the checkup.
        Host.Part(O("ultrasound_tool"), O("ultrasound_colider"));
        Assert.Equal(0f, O("baby").GetComponent<SpriteRenderer>().color.a);
        Drop("ultrasound_tool", "ultrasound_colider");
        Host.Run(45f);

        Assert.False(O("ultrasound_machine").activeSelf);
        Assert.True(O("operation_scene").activeSelf);
        Assert.True(O("operation_canvas").activeSelf);
        Assert.False(O("checkup_scene").activeSelf);
        Assert.False(O("checkup_canvas").activeSelf);
    }

    [Fact]
    public void OperationEndsWithTheNextButton()
    {
        var mom = Script<mom_operation_script>();
        mom.enabled = false;
        var stitches = new[] { "stich1 (0)", "stich1 (1)", "stich1 (2)", "stich1 (3)", "stich1 (4)" };
        string[] strokes = { "marker_with_mask", "cutter_with_mask", "stiches_tool_object/stiches_icon_d", "bandage_with_mask" };
        Make(stitches);
        Make(strokes);
        Make("line_colider", "open_layer_colider", "click_1", "marker_button", "marker_icon/marker_tool",
            "operation_indicator", "marker_s", "particle_1", "cutter_button", "line", "cut_mask", "cut_1",
            "cutter_icon/cutter_tool", "knife_s", "Spiral_02.1.3 Portal", "open_layer_icon", "open_layer_tool",
            "stiches_tool", "stiches_tool_object/stiches_tool_d", "stitch_s", "bandage_button", "bandage_icon",
            "stiches_layer", "bandage_mask", "bandag_png", "rubbing_s", "endpar", "next_button_func", "final_S");
        foreach (var stitch in stitches) O(stitch).tag = "stich";
        O("stiches_tool_d").tag = "stich";
        Add<mom_operation_parts_collision>("line_colider", "open_layer_colider");
        Add<mom_operation_parts_collision>(stitches);
        Add<Marker_Script_f>("marker_with_mask", "cutter_with_mask", "stiches_icon_d", "bandage_with_mask");
        Add<Drag1_mom>("marker_icon", "cutter_icon", "open_layer_icon", "stiches_tool", "bandage_icon");
        Inactive("stiches_tool_object");

        mom.marker_button_func();
        mom.marker_button_sprite(1);
        Drop("marker_tool", "line_colider");
        Host.Run(1.5f);
        Host.Press(O("marker_with_mask"), O("marker_with_mask").transform.position);
        // A short drag to the right plays the marker sound and release stops it, before Hold
        // finishes the stroke.
        Host.DragTo(new Vector3(1f, 0f, 0f));
        Assert.True(O("marker_s").GetComponent<AudioSource>().isPlaying);
        Host.Release();
        Assert.False(O("marker_s").GetComponent<AudioSource>().isPlaying);
        Hold("marker_with_mask", Right);
        At("marker_icon", -2.406f, 0.677f);
        mom.cutter_button_func();
        mom.cutter_button_sprite(1);
        Drop("cutter_tool", "line_colider");
        Host.Run(1.5f);
        Hold("cutter_with_mask", Right);
        At("cutter_icon", -0.868f, 0.587f);
        Drop("open_layer_icon", "open_layer_colider");
        Host.Run(2.5f);
        Drop("stiches_tool", "line_colider");
        Host.Run(1.5f);
        // The stitch tool is dropped on all five stitches in order. After that the last stitch is
        // expected shown, before the stitch stroke is made.
        foreach (var stitch in stitches) Drop("stiches_tool_d", stitch);
        Assert.True(Shown("stich1 (4)"));
        Stroke("stiches_icon_d", Right);
        // Finishing the stitch stroke hides the stitch tool object again.
        Assert.False(O("stiches_tool_object").activeSelf);
        mom.bandage_button_func();
        mom.bandage_button_sprite(1);
        Drop("bandage_icon", "line_colider");
        Host.Run(1.5f);
        Hold("bandage_with_mask", Right);
        At("bandage_icon", 1.97f, 0.66f);
        Host.Run(1.5f);

        // Ends with the shared check of the next and back handlers.
        NextAndBackLoadTheSelection<mom_operation_script>(mom.next_button_function, script => script.back_func);
    }
}
