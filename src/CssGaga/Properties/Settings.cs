/*
 * Supplies the public parameterless constructor for the partial settings class.
 */
namespace CssGaga.Properties {
    
    
    internal sealed partial class Settings {
        
        public Settings() {
        }
    }
}
