/*
 * Pairs a list of strings with one color, both as public fields.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;

namespace ns.businessobjects
{
    public class SyntaxList
    {
        public List<string> m_rgList = new List<string>();

        public Color m_color;

    }



}
