using System;

namespace PELNODEX.Authorizer.Framework.Utility
{
    /// <summary>
    /// Preparacion y enmascarado de los datos de la tarjeta (numero, pistas 1 y 2) para los
    /// mensajes y las bitacoras.
    /// </summary>
    public static class dataValidations
    {
        /// <summary>
        /// Pista 2 como la lleva ISO 8583: sin centinelas ';' y '?', con 'D' como separador en lugar
        /// de '='.
        /// </summary>
        public static string prepareISOTrack2(string track2)
        {
            string track = stringFunctions.Str(track2).Trim().ToUpper().TrimStart(';');
            int end = track.IndexOf('?');
            if (end >= 0)
                track = track.Substring(0, end);
            return track.Replace('=', 'D');
        }

        /// <summary>Deja a la vista los primeros first y los ultimos last digitos; el resto va con mask.</summary>
        public static string maskCard(string card, int first, int last, char mask)
        {
            card = stringFunctions.Str(card);
            if (card.Length <= first + last)
                return card;
            return card.Substring(0, first) + new string(mask, card.Length - first - last) + card.Substring(card.Length - last);
        }

        /// <summary>Pista 2 ISO (separador 'D') con el numero enmascarado con '0' y el resto tras la fecha tambien.</summary>
        public static string maskTrack2(string track2)
        {
            return maskTrack2(track2, '0', true, 0);
        }

        /// <summary>
        /// Enmascara la pista 2: el numero, que empieza en panStart y termina en el separador 'D'
        /// (la pista va en mayuscula), sale como maskCard(numero, 6, 4, mask); tras el separador la
        /// fecha (4 digitos) queda a la vista si showExpDate, y lo demas va con mask.
        /// </summary>
        public static string maskTrack2(string track2, char mask, bool showExpDate, int panStart)
        {
            string track = stringFunctions.Str(track2).ToUpper();
            int separator = track.IndexOf('D', panStart);
            if (separator < 0)
                return track.Substring(0, panStart) + maskCard(track.Substring(panStart), 6, 4, mask);
            string expDate = track.Substring(separator + 1, Math.Min(4, track.Length - separator - 1));
            return track.Substring(0, panStart)
                + maskCard(track.Substring(panStart, separator - panStart), 6, 4, mask) + "D"
                + (showExpDate ? expDate : new string(mask, expDate.Length))
                + new string(mask, track.Length - separator - 1 - expDate.Length);
        }

        /// <summary>
        /// Enmascara la pista 1 ([%]B numero ^ nombre ^ fecha y datos): el numero como maskCard(numero,
        /// 6, 4, 'X') y todo lo que sigue al nombre con 'X'.
        /// </summary>
        public static string maskTrack1(string track1)
        {
            string[] parts = stringFunctions.Str(track1).Split('^');
            if (parts.Length < 3)
                return new string('X', stringFunctions.Str(track1).Length);
            int panStart = parts[0].StartsWith("%") ? 1 : 0;
            if (panStart < parts[0].Length && char.IsLetter(parts[0][panStart]))
                panStart++;
            string rest = string.Join("^", parts, 2, parts.Length - 2);
            return parts[0].Substring(0, panStart) + maskCard(parts[0].Substring(panStart), 6, 4, 'X')
                + "^" + parts[1] + "^" + new string('X', rest.Length);
        }
    }
}
