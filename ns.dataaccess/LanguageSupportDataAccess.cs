using System;
using System.Collections.Generic;
using Db4objects.Db4o;
using ns.businessobjects;
using baselogic;

namespace ns.dataaccess
{
    /// <summary>
    /// The languages saved in the open database; it adopts the container the other data access
    /// objects share.
    /// </summary>
    public class LanguageSupportDataAccess : DataAccessBase
    {
        private static LanguageSupportDataAccess m_Instance;

        private LanguageSupportDataAccess(IObjectContainer a_Connection) : base(a_Connection) { }

        public static LanguageSupportDataAccess Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new LanguageSupportDataAccess(m_DataConnection);
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// Leaves out the unnamed settings that every stored note carries.
        /// </summary>
        public BusinessObjectCollection<SyntaxSettings> GetAll()
        {
            IList<SyntaxSettings> result = m_DataConnection.Query<SyntaxSettings>(settings => !string.IsNullOrEmpty(settings.LanguageName));
            BusinessObjectCollection<SyntaxSettings> resultCollection = new BusinessObjectCollection<SyntaxSettings>();
            foreach (SyntaxSettings settings in result)
            {
                resultCollection.Add(settings);
            }
            return resultCollection;
        }

        /// <summary>
        /// Stores the settings with their keyword list and colours, however deep they lie.
        /// </summary>
        public void Save(SyntaxSettings a_Settings)
        {
            m_DataConnection.Ext().Store(a_Settings, Int32.MaxValue);
            m_DataConnection.Commit();
        }

        /// <summary>
        /// Reads the settings back as they were last saved, keywords included.
        /// </summary>
        public void Refresh(SyntaxSettings a_Settings)
        {
            m_DataConnection.Ext().Refresh(a_Settings, Int32.MaxValue);
        }
    }
}
