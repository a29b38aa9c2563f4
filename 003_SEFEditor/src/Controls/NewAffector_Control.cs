using System.Windows;
using TypeLib.Talmerel.Effects;

namespace SEFEditor.Controls
{
    /// <summary>
    /// Asks an affector's name and creates the affector in the given technique.
    /// </summary>
    public class NewAffector_Control : NameDialog
    {
        public NewAffector_Control() : base("Create affector", "Affector")
        {
        }

        public IEffectElement Affector { get; private set; }

        public bool ShowDialog(IEffectTechnique technique, Window owner)
        {
            if (technique == null || !Ask(owner))
            {
                return false;
            }
            Affector = technique.CreateAffector(EnteredName);
            return Affector != null;
        }
    }
}
