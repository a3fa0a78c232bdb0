using ObvoVel.ModelViews;

namespace ObvoVel
{
    /// <summary>
    /// The five Advanced sections, of which the first NumSections are in use. The section editor
    /// is bound to ActiveModel, a separate object: edits reach the stored section only through
    /// CopyfromActiveValues, which stores nothing while SetActiveModel loads a section.
    /// </summary>
    class AdvAllSectionsEinstellungen
    {
        private readonly AdvancedSection[] sections = new AdvancedSection[5];
        private bool loading;

        public int NumSections { get; set; } = 1;

        public int ActiveIndex { get; private set; }

        public AdvancedViewModel ActiveModel { get; } = new AdvancedViewModel();

        public AdvAllSectionsEinstellungen()
        {
            for (int i = 0; i < sections.Length; i++)
            {
                sections[i] = new AdvancedSection();
            }
        }

        /// <summary>
        /// Returns the stored section itself, so callers can write through it.
        /// </summary>
        public AdvancedSection GetAdvancedSection(int i)
        {
            return sections[i];
        }

        /// <summary>
        /// With copyFromActiv the editor values are first stored into the section being left.
        /// Then section sectionIndex becomes active and its values are loaded into ActiveModel.
        /// </summary>
        public void SetActiveModel(int sectionIndex, bool copyFromActiv)
        {
            if (copyFromActiv)
            {
                CopyfromActiveValues(ActiveIndex);
            }
            ActiveIndex = sectionIndex;
            AdvancedSection section = sections[sectionIndex];
            loading = true;
            ActiveModel.StrokeMax = section.StrokeMax;
            ActiveModel.SpeedOpen = section.SpeedOpen;
            ActiveModel.SpeedClose = section.SpeedClose;
            ActiveModel.SoftStartOpen = section.SoftStartOpen;
            ActiveModel.SoftStartClose = section.SoftStartClose;
            ActiveModel.MaxCurrentOpen = section.MaxCurrentOpen;
            ActiveModel.MaxCurrentClose = section.MaxCurrentClose;
            ActiveModel.CollisionDetectOpen = section.CollisionDetectOpen;
            ActiveModel.CollisionDetectClose = section.CollisionDetectClose;
            ActiveModel.ReverseOpen = section.ReverseOpen;
            ActiveModel.ReverseClose = section.ReverseClose;
            loading = false;
        }

        public void CopyfromActiveValues(int index)
        {
            if (loading)
            {
                return;
            }
            AdvancedSection section = sections[index];
            section.StrokeMax = ActiveModel.StrokeMax;
            section.SpeedOpen = ActiveModel.SpeedOpen;
            section.SpeedClose = ActiveModel.SpeedClose;
            section.SoftStartOpen = ActiveModel.SoftStartOpen;
            section.SoftStartClose = ActiveModel.SoftStartClose;
            section.MaxCurrentOpen = ActiveModel.MaxCurrentOpen;
            section.MaxCurrentClose = ActiveModel.MaxCurrentClose;
            section.CollisionDetectOpen = ActiveModel.CollisionDetectOpen;
            section.CollisionDetectClose = ActiveModel.CollisionDetectClose;
            section.ReverseOpen = ActiveModel.ReverseOpen;
            section.ReverseClose = ActiveModel.ReverseClose;
        }

        /// <summary>
        /// Copies the values, not the object, so the two sections stay independent.
        /// </summary>
        public void CopySectionToIndex(AdvancedSection source, int targetIndex)
        {
            AdvancedSection section = sections[targetIndex];
            section.StrokeMax = source.StrokeMax;
            section.SpeedOpen = source.SpeedOpen;
            section.SpeedClose = source.SpeedClose;
            section.SoftStartOpen = source.SoftStartOpen;
            section.SoftStartClose = source.SoftStartClose;
            section.MaxCurrentOpen = source.MaxCurrentOpen;
            section.MaxCurrentClose = source.MaxCurrentClose;
            section.CollisionDetectOpen = source.CollisionDetectOpen;
            section.CollisionDetectClose = source.CollisionDetectClose;
            section.ReverseOpen = source.ReverseOpen;
            section.ReverseClose = source.ReverseClose;
        }
    }
}
