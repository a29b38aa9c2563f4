using System.Windows;
using TypeLib.Talmerel.Effects;

namespace SEFEditor.Controls
{
    /// <summary>
    /// The "create effect" dialog: asks the effect's name and creates the effect in the engine.
    /// </summary>
    public class NewSEControl : NameDialog
    {
        public NewSEControl() : base("Create effect", "NewEffect")
        {
        }

        public string SEName { get; private set; }

        public IEffectSystem EffectSystem { get; private set; }

        /// <summary>
        /// False when cancelled or when the engine has no special effects or gives no effect.
        /// </summary>
        public bool ShowDialog(GlobalVariables variables, Window owner)
        {
            if (variables?.SpecialEffects == null || !Ask(owner))
            {
                return false;
            }
            SEName = EnteredName;
            EffectSystem = variables.SpecialEffects.CreateEffect(SEName);
            return EffectSystem != null;
        }
    }
}
