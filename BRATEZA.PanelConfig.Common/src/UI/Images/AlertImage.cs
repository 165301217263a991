/*
 * Supplies alert icons named for error, warning and info, at 16 and 20 pixel sizes, by decoding
 * Base64 text embedded in the source into System.Drawing images. Each public method passes its own
 * constant string to the private FromBase64String helper, which turns the text into bytes, wraps
 * them in a MemoryStream and lets Image.FromStream build the image. No state is shared between
 * calls, and the methods may be called in any order.
 */
using System.Drawing;
using System.IO;

namespace BRATEZA.PanelConfig.Common.UI.Images
{
    public static class AlertImage
    {
        // Helper method to convert a Base64 string to an Image
        private static Image FromBase64String(string base64)
        {
            // Convert.FromBase64String throws FormatException on text that is not valid Base64,
            // and Image.FromStream throws ArgumentException if the bytes are not an image format
            // GDI+ can read, so a damaged embedded string fails here at call time.
            var ms = new MemoryStream(System.Convert.FromBase64String(base64));
            // The stream is left open because GDI+ may still read from it lazily during
            // drawing or saving; it holds only managed memory and is collected with the Image.
            return Image.FromStream(ms);
        }

        /// <summary>
        /// The string is decoded again on every call, so two calls return two distinct Image
        /// objects, each with its own stream; disposing one leaves the other usable.
        /// </summary>
        public static Image GenerateError20Px()
        {
            return FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABQAAAAUCAYAAACNiR0NAAAACXBIWXMAAAsTAAALEwEAmpwYAAAA3klEQVQ4ja3UMUoEQRCF4U/XwMjBVOcicwozg0EP4C028wJeQAQDMwPBAwhuKl7BSEzWYGED0aQGdOieaaEfVNKv3k9BVzeVtTPhdWgz3hueU8YiE+ixxBZHibrABq9zE8MpVjic6DnAE85rwIqhfTQ0Ce84aqwmMv3Y6GKyFAwuo1JqItvBbhy2eMQ6E5rSOrIt7BWGvkrppcAPfNcEvtcGvhT2FQM/FU44aG5tbnCd8f6szW9NLfZ+VAqWXOxB/3l6A+xsrrEEmoWlLuUuzh9wnwGe4Aq3Y6P6B1tdP4W1LGVMLWHzAAAAAElFTkSuQmCC");
        }

        public static Image GenerateWarning20Px()
        {
            return FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABQAAAAUCAYAAACNiR0NAAAACXBIWXMAAAsTAAALEwEAmpwYAAABHElEQVQ4jdXRu0pDYRAE4C9e0ZQhAbtAQFG0MIWlhcE3EBFfwRTqQ2irhS9hIwgWIqkEUURB8VLYW9in0UKLrHAIJ/dCHJhi5+zOP2eXP8JEsCOGujTcwXbfcZqQx1Mw36k504XhEa6jdwnVQdLN4FZjNUNhPDeI4QkqWAhWQmuJdkdZxihq2AzWMIaVXpNlcIn5qPeDMIsrLfbfKuEGXjUuC59BCX2j23RjeMBUQqtiK1EX8Ijx5uHhFMNdvOEsoRVRx0vU9TBd1Pj9lsjhGdkmvRhMIhu9uXYJ93CKmyZ9GpN4T2hfGntdw3lauhLuUh6BQxyk6MMxU/oVkqc/xj0u0l5rg1WUsQ4jIRbwHR/KPRqK2QI++pj97/gBLNMvAhDQ3mAAAAAASUVORK5CYII=");
        }

        public static Image GenerateError16Px()
        {
            return FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAYAAAAf8/9hAAAACXBIWXMAAAsTAAALEwEAmpwYAAAAe0lEQVR4nGNgoAGQAeKlQLwKDS+FyhHUvAeIFUiUI04BPjUgiR1YnKgCxQTVLsOiGQRyoRibhcuQBVbhcHIOFGMDq3BykEAMEEdTYoAbELtSYgA/FBM0AFcgpgBxEhZxjEDEFY0gvjQWMWxqKUtIxCggxgK4QrIzE8kAAEkGIISU9dQtAAAAAElFTkSuQmCC");
        }

        /// <summary>
        /// Uses its own embedded data, separate from GenerateError16Px's, so changing one icon does
        /// not affect the other.
        /// </summary>
        public static Image GenerateError16PxRed()
        {
            return FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAYAAAAf8/9hAAAABmJLR0QA/wD/AP+gvaeTAAAACXBIWXMAAAsTAAALEwEAmpwYAAAAB3RJTUUH6QEJCiUKuEY6/wAAAKVJREFUOMutk7ENwjAQRR9R0A1AGRcpshFijNTMwCKZIQULsEcqpJNoEZGguUjBimOD8yW7+Pf9dbr7hkzsfEIRB1yAvVd6AecDzyHopohT5KpI/UstTbCmsUJv7c/5RpEmqlWk8x8b3yrSBjrpAArjysBw3na+YNqS6VrBY8lgjpjBPdfgFgvSNINxaYjACTgGwjamrNEpUqWsPC9IOVHe9jP9gw++T1OPz/cw6AAAAABJRU5ErkJggg==");
        }

        public static Image GenerateWarning16Px()
        {
            return FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAYAAAAf8/9hAAAACXBIWXMAAAsTAAALEwEAmpwYAAAAsUlEQVR4nGNgoDFQhGKywUIoJguYAXEXEPcAsRU5BmwCYiEgFgDiLUDMSIrmQCAuBGIPKC6EihEFWIF4BxCzA3EuFLNBxdiIMSAHiMOg7EwoZoCK5RDSzAvEGxkQ/g0B4mAoGyS2AYj58RnQBsQ2SHxrKIYBG6garEAOiJeiiXEDMRea2FKoWgwwF4hV0cRKgbgYTUwVqhYFGAHxESAOJRIfgeqBA30SNMOwPjZv0B8AAIvyHR+P/fODAAAAAElFTkSuQmCC");
        }

        /// <summary>
        /// Like the other methods, this returns a new Image that the caller owns and should dispose
        /// when done.
        /// </summary>
        public static Image GenerateInfo16Px()
        {
            return FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAYAAAAf8/9hAAAACXBIWXMAAAsTAAALEwEAmpwYAAAAx0lEQVR4nLWTSw7CMAxEs6fABdgiQTcUFpRehxOw4ncKCstCOAU9HzPIiGCZiEgw0pMiy+Nm3Na5PykHO3AVeB5/Y+yL4QBK0BF4roEHvZi5BZPIAwrpMYd4wzwQQk3BWZtzubbWUtA6glFY2IO50TgUtBZgGxa4uMxoXAla7L2EBZ84gEt82wMjlAkDKqci8COpEwacnFoixUyFqllLnIHGGPrI1RpDtPkGup8ansvhe2bOTKjk2k3MHIr5Nu71M62dkfknugNMkR9m+1jT9wAAAABJRU5ErkJggg==");
        }
    }
}
