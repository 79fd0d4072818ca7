using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BrainTests : SceneTest
{
    static readonly Vector3 Right = new Vector3(10f, 0f, 0f), Down = new Vector3(0f, -10f, 0f),
        Left = new Vector3(-10f, 0f, 0f), Up = new Vector3(0f, 10f, 0f);

    [Fact]
    public void EmergencyCallAndFirstAidBringThePatientToTheCheckup()
    {
        var brain = Script<brain_surgery_script>("brain_scene");
        Make("van_s", "bike_s", "gameplay_s", "bike_bg", "accident2_s", "car_tyres", "bike_tyres", "call_s",
            "dialing_number_s", "ambulance_s", "tyres", "door_s", "strecture_s", "Canvas", "dr_lips", "voice_text",
            "tissue_white/tissue", "indicator", "blood_layer", "rubbing_s", "inner_ambulance_boy_lipsd",
            "inner_ambulance_boy_sad_lips", "tissue_white_red", "spiral_portal", "doctor_text/words");
        var words = O("words").AddComponent<PlayingText_brain>();
        words.message = new[] { "Hold on" };
        words.myText = O("words").GetComponent<Text>();
        Add<Drag>("tissue");
        O("tissue").tag = "tissue_paper";
        O("blood_layer").tag = "blood_layer";
        O("blood_layer").AddComponent<brain_surgery_collision_script>();
        Inactive("doctor_text", "black_layer", "nine_button", "one_button", "one_one_button", "dial_button",
            "checkup_scene", "checkup_canvas");
        O("black_layer").GetComponent<Image>().color = new Color(0f, 0f, 0f, 0f);

        Host.Run(7f);
        Assert.True(O("nine_button").activeSelf);
        brain.press_nine();
        brain.press_one();
        brain.press_one_one();
        brain.press_dial_button();
        Host.Run(30f);
        Assert.Equal("Hold on", words.myText.text);

        Host.Press(O("tissue"), O("tissue").transform.position);
        for (int wipe = 0; wipe < 30 && Host.Touch(O("tissue"), O("blood_layer")); wipe++) Host.Part(O("tissue"), O("blood_layer"));
        Host.Release();
        Assert.True(O("blood_layer").GetComponent<SpriteRenderer>().color.a <= 0f);
        Host.Run(16f);
        Assert.True(O("checkup_scene").activeSelf);
        Assert.True(O("checkup_canvas").activeSelf);
        Assert.False(O("ambulance_scene").activeSelf);
    }

    [Fact]
    public void CheckupOpensTheOperation()
    {
        var brain = Script<brain_surgery_script>("brain_scene");
        brain.enabled = false;
        string[] zones = { "bp_colider", "heartbeat_colider", "oxygenmask_colider", "temp_colider", "medicen_colider" };
        Make(zones);
        Make("click_1", "click_2", "bp_icon/bp_tool", "bp_indicator", "heart_beat_icon/heartbeat_tool", "heartbeat",
            "heart_s", "spiral_portal", "oxygen_mask_icon/oxygenmask_tool", "oxygen_s", "animated_injection",
            "temp_button", "temp_icon", "medicine_icon", "tablet", "open_for_eat_lips", "lipsssssss",
            "water_glass_icon/bottom_layer", "water_s", "mid_layer", "hair_machine_icon");
        Add<Drag1_brain>("bp_icon", "heart_beat_icon", "oxygen_mask_icon", "temp_icon", "tablet", "water_glass_icon");
        Add<brain_surgery_collision_script>(zones);
        Inactive("operation_scene", "operation_canvas", "temp_button_panal");
        O("hair_machine_icon").GetComponent<BoxCollider>().enabled = false;

        Drop("bp_tool", "bp_colider");
        Host.Run(1f);
        Drop("heartbeat_tool", "heartbeat_colider");
        Host.Run(3.5f);
        Drop("oxygenmask_tool", "oxygenmask_colider");
        Host.Run(4.5f);
        brain.temp_button_func();
        brain.temp_button_sprite(0);
        Drop("temp_icon", "temp_colider");
        Host.Run(10f);
        Assert.InRange(int.Parse(O("temp_text").GetComponent<Text>().text), 99, 103);
        Drop("tablet", "medicen_colider");
        Host.Run(2f);
        Drop("bottom_layer", "medicen_colider");
        Host.Run(5f);

        Assert.True(O("operation_scene").activeSelf);
        Assert.True(O("operation_canvas").activeSelf);
        Assert.False(O("checkup_scene").activeSelf);
        Assert.True(Live("hair_machine_icon"));
    }

    [Fact]
    public void OperationEndsWithTheNextButton()
    {
        var brain = Script<brain_surgery_script>("brain_scene");
        brain.enabled = false;
        var dots = Enumerable.Range(1, 175).Select(i => "dots/dot" + i).ToArray();
        var stitches = Enumerable.Range(0, 22).Select(i => "stich (" + i + ")").ToArray();
        string[] zones = { "line_colider", "tray1", "hole1", "hole2", "hole3", "hole4", "tray2", "blood", "cut_spot",
            "damage_vain", "place_colider", "bandage_png" };
        string[] strokes = { "markers/marker_with_mask1", "markers/marker_with_mask2", "markers/marker_with_mask3",
            "markers/marker_with_mask4", "cutters/cutter_with_mask1", "cutters/cutter_with_mask2",
            "cutters/cutter_with_mask3", "cutters/cutter_with_mask4", "cutter_machine/cutter_machine_mask1",
            "cutter_machine/cutter_machine_mask2", "cutter_machine/cutter_machine_mask3", "cutter_machine/cutter_machine_mask4" };
        Make(dots);
        Make(stitches);
        Make(zones);
        Make(strokes);
        Make("marker_lines/ml1", "marker_lines/ml2", "marker_lines/ml3", "marker_lines/ml4", "cut_lines/cl1",
            "cut_lines/cl2", "cut_lines/cl3", "cut_lines/cl4", "cutter_lines/gl1", "cutter_lines/gl2",
            "cutter_lines/gl3", "cutter_lines/gl4", "click_1", "click_2", "head_move_indicator", "normal_expression",
            "pain_expression", "hair_cut_sound", "hairs", "hair_machine_icon/hair_machine_tool", "marker_icon/marker_tool",
            "operation_indicator", "cutter_icon/cutter_tool", "indicator1", "head_layer_1", "blender_icon/blender_tool",
            "drill_s", "hole1_indicator", "hole2_indicator", "hole3_indicator", "hole4_indicator", "hole1_mask",
            "hole2_mask", "hole3_mask", "hole4_mask", "grander_icon/grander_tool", "bone_cut", "blood_indicator",
            "injection_icon/injection_tool", "Injection_s", "cutter_icon2/cutter_tool2", "cut_indicator", "knife_s",
            "tray3", "replcement_vain", "vain_indicator", "vain_replace", "bottom_layer_1", "upper_layer_1", "move_1",
            "move_2", "tray4", "bone_cut2", "head_layers", "tray5", "nut1", "nut2", "nut3", "nut4", "nut_tool",
            "screw_s", "tray6", "main_cut_piece", "stiches_icon/stiches_tool", "stitch_s", "stich_indicator",
            "bandage_icon", "bandage_indicator", "marker_s", "cutter_tool_s", "bone_out_side", "full_bottom_layer",
            "cove_mask1", "cove_mask2", "next_button_func", "final_S", "endpar");
        foreach (var dot in dots) O(dot.Substring(5)).tag = "dots";
        O("hair_machine_tool").tag = "dots";
        foreach (var stitch in stitches) O(stitch).tag = "stiches";
        brain.stiches_array = stitches.Select(O).ToArray();
        Add<Drag1_brain>("hair_machine_icon", "marker_icon", "cutter_icon", "head_layer_1", "blender_icon",
            "grander_icon", "bone_cut", "injection_icon", "cutter_icon2", "replcement_vain", "bone_cut2", "nut1", "nut2",
            "nut3", "nut4", "nut_tool", "main_cut_piece", "stiches_icon", "bandage_icon");
        Add<brain_surgery_parts_collision>(zones);
        Add<brain_surgery_parts_collision>(dots.Select(d => d.Substring(5)).ToArray());
        Add<brain_surgery_parts_collision>(stitches);
        foreach (var stitch in stitches) O(stitch).GetComponent<brain_surgery_parts_collision>().indicator_positions = new Vector3[22];
        Add<Marker_Script_brain>(strokes.Select(s => s.Split('/')[1]).ToArray());
        Inactive(strokes.Select(s => s.Split('/')[1]).ToArray());
        Inactive("marker_button", "cutter_button");

        Host.Press(O("hair_machine_icon"), O("hair_machine_icon").transform.position);
        foreach (var dot in dots) Drop("hair_machine_tool", dot.Substring(5));
        Host.Run(2.5f);
        Host.Release();
        Assert.Equal(8.15f, O("hair_machine_icon").transform.localPosition.x, 3);
        Assert.True(O("marker_button").activeSelf);

        brain.marker_button_func();
        brain.marker_button_sprite(1);
        Drop("marker_tool", "line_colider");
        Stroke("marker_with_mask1", Right);
        Stroke("marker_with_mask2", Down);
        Stroke("marker_with_mask3", Left);
        Stroke("marker_with_mask4", Up);
        Host.Run(1f);
        Assert.True(O("cutter_button").activeSelf);
        brain.cutter_button_func();
        brain.cutter_button_sprite(1);
        Drop("cutter_tool", "line_colider");
        Stroke("cutter_with_mask1", Right);
        Stroke("cutter_with_mask2", Down);
        Stroke("cutter_with_mask3", Left);
        Stroke("cutter_with_mask4", Up);
        Host.Run(1f);
        Drop("head_layer_1", "tray1");
        Host.Run(2.5f);
        foreach (var hole in new[] { "hole1", "hole2", "hole3", "hole4" })
        {
            Drop("blender_tool", hole);
            Host.Run(3.5f);
        }
        Drop("grander_tool", "line_colider");
        Stroke("cutter_machine_mask1", Right);
        Stroke("cutter_machine_mask2", Down);
        Stroke("cutter_machine_mask3", new Vector3(-0.2f, 0f, 0f));
        Assert.False(O("cutter_machine_mask4").activeSelf);
        Stroke("cutter_machine_mask3", Left);
        Assert.True(O("cutter_machine_mask4").activeSelf);
        Stroke("cutter_machine_mask4", Up);
        Host.Run(1f);
        Drop("bone_cut", "tray2");
        Host.Run(5.5f);
        Drop("injection_tool", "blood");
        Host.Run(3.5f);
        Drop("cutter_tool2", "cut_spot");
        Host.Run(2.5f);
        Drop("replcement_vain", "damage_vain");
        Host.Run(3.5f);
        Assert.False(Shown("vain_indicator"));
        Drop("bone_cut2", "place_colider");
        Host.Run(3f);
        Drop("nut1", "hole1");
        Drop("nut2", "hole2");
        Drop("nut3", "hole3");
        Drop("nut4", "hole4");
        foreach (var hole in new[] { "hole1", "hole2", "hole3", "hole4" })
        {
            Drop("nut_tool", hole);
            Host.Run(3f);
        }
        Host.Run(2f);
        Drop("main_cut_piece", "place_colider");
        Host.Run(3f);
        Host.Press(O("stiches_icon"), O("stiches_icon").transform.position);
        foreach (var stitch in stitches) Drop("stiches_tool", stitch);
        Host.Run(2.5f);
        Host.Release();
        Assert.Equal(10.17f, O("stiches_icon").transform.localPosition.x, 3);
        Drop("bandage_icon", "bandage_png");
        Host.Run(1.5f);

        NextAndBackLoadTheSelection<brain_surgery_script>(brain.next_button_function, script => script.back_func);
    }
}
