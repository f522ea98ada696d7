/*
 * Value type holding one label's text, an alternative text, an extra mark, an HM value and a
 * drawing point. The constructor sets every field at once.
 */
using System.Drawing;

namespace PritaVia 
{
    internal struct LabelPos
    {
        public bool   isXplosive;
        public string label;
        public string substitute;
        public string xtraMrk;
        public HM     hm;
        /// <summary>
        /// Point is a struct, so each copy of LabelPos carries its own coordinates.
        /// </summary>
        public Point  s_Point;

        public LabelPos(bool   IsXplosive,
                        string _label,
                        string _substitute,
                        string _xtraMrkHM,
                        HM     _hm,
                        Point  _point)
        {
            isXplosive = IsXplosive;
            label      = _label;
            substitute = _substitute;
            // The xtraMrk field is filled from the _xtraMrkHM parameter.
            xtraMrk    = _xtraMrkHM;
            hm         = _hm;
            s_Point    = _point;
        }
    }
}
