using System.Text.RegularExpressions;
using Xunit;

// The tests share the engine's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the player's commands and reads what it prints; the ways to each scene.</summary>
public static class Play
{
    public const string ToSelection = "click PlayButton PlayButton\nwait 5";

    public static readonly string ToPressing = ToCutting("pent", 4) + "\nwait 3\nclick sketch_sheet sketch" + Machine(9) + "\nwait 8";

    public static readonly string ToStitching = ToPressing + "\nwait 3"
        + "\nclick water_machine_icon_button water_machine\nclick water_machine_on_button water_machine_button\nwait 11"
        + "\nclick steamer_machine_icon_button steamer_machine\nclick steamer_machine_on_button steamer_machine_start\nwait 23";

    public static readonly string ToFaceSpa = ToStitching + "\nwait 3\nclick thread1 change_thread 0\nclick ON machine_on\nwait 50";

    /// <summary>Each spa step: the tool comes in, is held on the face until done, and leaves.</summary>
    public static readonly string SpaSteps = "wait 5\ndrag whitining_mask-brush 0 0 4\nwait 5\ndrag showrr 0 0 4\nwait 5"
        + "\ndrag towel 0 0 4\nwait 5\ndrag tomato_mask-brush 0 0 4\nwait 5\ndrag showrr2 0 0 4\nwait 5\ndrag towel2 0 0 4"
        + "\nwait 5\nclick cucumber_plate eye_cucmber\nwait 4\ndrag cucumber_mask-brush 0 0 4\nwait 5\ndrag showrr3 0 0 4"
        + "\nwait 5\ndrag towel3 0 0 4\nwait 5\ndrag pimple-cleanser 0 0 4\nwait 5";

    public static readonly string ToDressup = ToFaceSpa + "\n" + SpaSteps + "\nwait 5";

    /// <summary>Four cutter taps after remove_rough_edges, and the captions up to the scissors.</summary>
    public const string Cutter = "click hand_cutter remove_rough_edges\nwait 2\nclick edges_cutter cutter_move\nwait 3.5"
        + "\nclick edges_cutter cutter_move\nwait 3.5\nclick edges_cutter cutter_move\nwait 3.5\nclick edges_cutter cutter_move\nwait 9";

    /// <summary>The scissors brought in, then the three cuts.</summary>
    public const string Scissors = "click hand_sesior sessior_move\nwait 3\nclick cutting_sessior cuttingsesior\nwait 5"
        + "\nclick cutting_sessior cuttingsesior\nwait 6\nclick cutting_sessior cuttingsesior\nwait 9.5";

    public static string ToDesigns(string garment)
    {
        return ToSelection + "\nclick " + garment + " " + garment + "\nwait 5";
    }

    public static string ToCutting(string garment, int design)
    {
        return ToDesigns(garment) + "\nclick design " + garment + " " + design + "\nwait 5";
    }

    /// <summary>The cutting machine run that many times, each to its end.</summary>
    public static string Machine(int runs)
    {
        return string.Concat(Enumerable.Repeat("\nclick On On_Machine\nwait 6.1", runs));
    }

    public static string Run(params string[] commands)
    {
        TextReader input = Console.In;
        TextWriter output = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetIn(new StringReader(string.Join("\n", commands)));
        Console.SetOut(printed);
        try
        {
            Program.Main();
        }
        finally
        {
            Console.SetIn(input);
            Console.SetOut(output);
        }
        return printed.ToString().Replace("\r\n", "\n");
    }

    /// <summary>The `show` lines printed for that object, in order.</summary>
    public static string[] Shown(string printed, string name)
    {
        return printed.Split('\n').Where(line => line.StartsWith(name + ": active=")).ToArray();
    }

    public static float Alpha(string shown)
    {
        return float.Parse(Regex.Match(shown, @"alpha=(-?[0-9.]+)").Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>The scene and ad lines, in order.</summary>
    public static string[] ScenesAndAds(string printed)
    {
        return printed.Split('\n').Where(line => line.StartsWith("scene: ") || line.StartsWith("ad: ")).ToArray();
    }
}
