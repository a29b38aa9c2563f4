using System.Windows;
using TypeLib.Talmerel.Effects;

namespace SEFEditor.Controls
{
    /// <summary>
    /// Asks an emitter's name and creates the emitter in the given technique.
    /// </summary>
    public class NewEmitter_Control : NameDialog
    {
        public NewEmitter_Control() : base("Create emitter", "Emitter")
        {
        }

        public IEffectElement Emitter { get; private set; }

        public bool ShowDialog(IEffectTechnique technique, Window owner)
        {
            if (technique == null || !Ask(owner))
            {
                return false;
            }
            Emitter = technique.CreateEmitter(EnteredName);
            return Emitter != null;
        }
    }
}
