using System.Collections.Generic;

namespace RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigClassesVM
{
    /// <summary>
    /// How far the opening reaches beyond the element.
    /// </summary>
    public class OffsetsVM : ConfigVMBase
    {
    }

    /// <summary>
    /// Whether openings closer than the distance are joined into one.
    /// </summary>
    public class JoinOpeningsVM : ConfigVMBase
    {
    }

    /// <summary>
    /// The categories of host elements that the interference check takes in.
    /// </summary>
    public class InterferenceVM : ConfigVMBase
    {
        public static readonly string[] HostCategories =
        {
            "Walls", "Floors", "Roofs", "Ceilings", "Structural Framing", "Structural Columns", "Structural Foundations"
        };

        public List<string> Categories { get; set; } = new List<string>();
    }

    /// <summary>
    /// The offsets, join openings and interference settings of one kind of element.
    /// </summary>
    public class OffsetJoinInterferenceSettingsVM : ConfigVMBase
    {
        private OffsetsVM _offsets = new OffsetsVM();
        private JoinOpeningsVM _joinOpenings = new JoinOpeningsVM();
        private InterferenceVM _interference = new InterferenceVM();

        public OffsetJoinInterferenceSettingsVM()
        {
            WatchParts(_offsets, _joinOpenings, _interference);
        }

        public OffsetsVM Offsets
        {
            get => _offsets;
            set => SetPart(ref _offsets, value);
        }

        public JoinOpeningsVM JoinOpenings
        {
            get => _joinOpenings;
            set => SetPart(ref _joinOpenings, value);
        }

        public InterferenceVM Interference
        {
            get => _interference;
            set => SetPart(ref _interference, value);
        }
    }
}
