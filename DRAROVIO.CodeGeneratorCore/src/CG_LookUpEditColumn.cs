/*
 * Holds the settings of one lookup column (an integer id, a field name, a caption and a width) as
 * plain read-write properties, with a Copy method that builds a separate object carrying the same
 * four values.
 */
using System.Windows.Forms;
using System.Drawing.Design;

namespace DRAROVIO.CodeGeneratorCore
{
    public class CG_LookUpEditColumn
    {
        int _isid = 0;
        int _Width = 0;
        string _FieldName = string.Empty;
        string _Caption = string.Empty;
        
        /// <summary>
        /// Sets only the id, so Width keeps its field default of 0 here, unlike the parameterless
        /// constructor; both strings start empty.
        /// </summary>
        public CG_LookUpEditColumn(int id)
        {
            isid = id;
        }
       
        /// <summary>
        /// Defaults Width to 80, while the id stays 0.
        /// </summary>
        public CG_LookUpEditColumn()
        {
            Width = 80;
        }
       
        public int isid
        {
            get
            {
                return _isid;
            }
            set
            {
                _isid = value;
            }
        }

        public string FieldName
        {
            get
            {
                return _FieldName;
            }
            set
            {
                _FieldName = value;
            }
        }

        public string Caption
        {
            get
            {
                return _Caption;
            }
            set
            {
                _Caption = value;
            }
        }

        public int Width
        {
            get
            {
                return _Width;
            }
            set
            {
                _Width = value;
            }
        }
        public CG_LookUpEditColumn Copy()
        {
            // The parameterless constructor's width of 80 is overwritten below, so the copy keeps
            // the source's width even when it is 0.
            CG_LookUpEditColumn c = new CG_LookUpEditColumn();
            c.isid = isid;
            c.FieldName = FieldName;
            c.Caption = Caption;
            c.Width = Width;
            return c;
        }
    }
}
