/*
 * Exposes positions of the character sequence Program.jogg as named integer properties. Each
 * property converts one character to its numeric value. Nothing is cached: every read indexes
 * Program.jogg again, so a new value assigned to Program.jogg shows up on the next read.
 * Program.jogg must be set before any property is read. The properties down to gyorsfizetes index
 * with no length check, while the last six return 0 when the sequence is too short.
 */
using System;

namespace RalnoBex
{
    /// <summary>
    /// Holds no state of its own, and every value comes from Program.jogg at the moment it is read.
    /// </summary>
    public static class jogos
    {
        /// <summary>
        /// Char.GetNumericValue returns a double, which is cast to int here. For example, '1' gives
        /// 1 and '0' gives 0, while a character with no numeric value, such as 'x', gives -1. A
        /// fraction character such as '½' gives 0.5, which the cast truncates to 0.
        /// </summary>
        public static int fizetes { get { return (int)Char.GetNumericValue(Program.jogg[0]); } }
        public static int elonyugta { get { return (int)Char.GetNumericValue(Program.jogg[1]); } }
        public static int rendelestorles { get { return (int)Char.GetNumericValue(Program.jogg[2]); } }
        public static int rendelesstorno { get { return (int)Char.GetNumericValue(Program.jogg[3]); } }
        /// <summary>
        /// Position 4 is not read by any property, and neither are 25, 26, 35, 40 to 43, 49 and 50.
        /// The property order therefore does not match the character positions one to one.
        /// </summary>
        public static int kedvezmeny { get { return (int)Char.GetNumericValue(Program.jogg[5]); } }
        public static int szervizdij { get { return (int)Char.GetNumericValue(Program.jogg[6]); } }
        public static int asztalterkep { get { return (int)Char.GetNumericValue(Program.jogg[7]); } }
        public static int muszakzar { get { return (int)Char.GetNumericValue(Program.jogg[8]); } }
        public static int munkanapzar { get { return (int)Char.GetNumericValue(Program.jogg[9]); } }
        public static int felhasznalok { get { return (int)Char.GetNumericValue(Program.jogg[10]); } }
        public static int kifizetes { get { return (int)Char.GetNumericValue(Program.jogg[11]); } }
        public static int jelentesek { get { return (int)Char.GetNumericValue(Program.jogg[12]); } }
        public static int menu { get { return (int)Char.GetNumericValue(Program.jogg[13]); } }
        public static int gombnezet { get { return (int)Char.GetNumericValue(Program.jogg[14]); } }
        public static int penznem { get { return (int)Char.GetNumericValue(Program.jogg[15]); } }
        public static int beallitasok { get { return (int)Char.GetNumericValue(Program.jogg[16]); } }
        public static int idoszakos { get { return (int)Char.GetNumericValue(Program.jogg[17]); } }
        public static int szamlaszerk { get { return (int)Char.GetNumericValue(Program.jogg[18]); } }
        public static int nyomtatas { get { return (int)Char.GetNumericValue(Program.jogg[19]); } }
        public static int vipbe { get { return (int)Char.GetNumericValue(Program.jogg[20]); } }
        public static int kedvszerk { get { return (int)Char.GetNumericValue(Program.jogg[21]); } }
        public static int kds { get { return (int)Char.GetNumericValue(Program.jogg[22]); } }
        public static int termekszerk { get { return (int)Char.GetNumericValue(Program.jogg[23]); } }
        public static int admin { get { return (int)Char.GetNumericValue(Program.jogg[24]); } }
        public static int athelyezes { get { return (int)Char.GetNumericValue(Program.jogg[27]); } }
        public static int modositok { get { return (int)Char.GetNumericValue(Program.jogg[28]); } }
        public static int vipfizet { get { return (int)Char.GetNumericValue(Program.jogg[29]); } }
        public static int pultvalt { get { return (int)Char.GetNumericValue(Program.jogg[30]); } }
        public static int pultszerk { get { return (int)Char.GetNumericValue(Program.jogg[31]); } }
        public static int modszerk { get { return (int)Char.GetNumericValue(Program.jogg[32]); } }
        public static int szemelyzet { get { return (int)Char.GetNumericValue(Program.jogg[33]); } }
        public static int kiszereles { get { return (int)Char.GetNumericValue(Program.jogg[34]); } }
        public static int szamlastorno { get { return (int)Char.GetNumericValue(Program.jogg[36]); } }
        public static int osszesnap { get { return (int)Char.GetNumericValue(Program.jogg[37]); } }
        public static int idoszak { get { return (int)Char.GetNumericValue(Program.jogg[38]); } }
        public static int kpfizet { get { return (int)Char.GetNumericValue(Program.jogg[39]); } }
        public static int vipegytorles { get { return (int)Char.GetNumericValue(Program.jogg[44]); } }
        public static int zaroltasztalok { get { return (int)Char.GetNumericValue(Program.jogg[45]); } }
        public static int tarifa { get { return (int)Char.GetNumericValue(Program.jogg[46]); } }
        public static int zaroltmodos { get { return (int)Char.GetNumericValue(Program.jogg[47]); } }
        public static int vipfeltolt { get { return (int)Char.GetNumericValue(Program.jogg[48]); } }
        public static int bontottfizetes { get { return (int)Char.GetNumericValue(Program.jogg[51]); } }
        /// <summary>
        /// These unguarded getters index directly. If the sequence is shorter than the position a
        /// getter reads (up to 52 here), that getter throws instead of returning a default.
        /// </summary>
        public static int gyorsfizetes { get { return (int)Char.GetNumericValue(Program.jogg[52]); } }
        /// <summary>
        /// Each guarded getter requires the length to be greater than its position plus one. So
        /// altalanos reads position 53 only when Program.jogg has at least 55 characters, and it
        /// returns 0 when there are 54 or fewer.
        /// </summary>
        public static int altalanos { get { if (Program.jogg.Length > 54) return (int)Char.GetNumericValue(Program.jogg[53]); else return 0; } }
        public static int hazhoz_admin { get { if (Program.jogg.Length > 55) return (int)Char.GetNumericValue(Program.jogg[54]); else return 0; } }
        public static int hazhoz_beall { get { if (Program.jogg.Length > 56) return (int)Char.GetNumericValue(Program.jogg[55]); else return 0; } }
        public static int hazhoz_netpincerfelv { get { if (Program.jogg.Length > 57) return (int)Char.GetNumericValue(Program.jogg[56]); else return 0; } }
        public static int hazhoz_fizmodos { get { if (Program.jogg.Length > 58) return (int)Char.GetNumericValue(Program.jogg[57]); else return 0; } }
        /// <summary>
        /// This follows the same guard: position 58 is read only when the length is at least 60. A
        /// shorter sequence yields 0 here instead of -1 or an exception.
        /// </summary>
        public static int hazhoz_futmodos { get { if (Program.jogg.Length > 59) return (int)Char.GetNumericValue(Program.jogg[58]); else return 0; } }
    }
}
