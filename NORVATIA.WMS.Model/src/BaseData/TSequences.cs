using System;

namespace NORVATIA.WMS.Model.BaseData
{
        /// <summary>
        /// Holds a named counter. The fields start at null, 0 and null via their initializers, and
        /// no setter validates anything.
        /// </summary>
        [Serializable]
        public class TSequences
        {
            #region Properties
            /// <summary>
            /// Gets or sets the SequenceName value.
            /// </summary>
            /// <value>
            /// A reference type of <c>string</c> that represents the SequenceName value
            /// of <c>T_Sequences</c>.<c>SequenceName</c> column.
            /// <para>
            /// Here are some information related to the column: 
            /// A/N, Max.Length=100
            /// </para>
            /// </value>
            public string SequenceName
            {
                get { return _sequenceName; }
                set
                {
                    _sequenceName = value;
                }
            }

            /// <summary>
            /// Gets or sets the SequenceNextId value.
            /// </summary>
            /// <value>
            /// A reference type of <c>int</c> that represents the SequenceNextId value
            /// of <c>T_Sequences</c>.<c>SequenceNextId</c> column.
            /// <para>
            /// Here are some information related to the column: 
            /// A/N
            /// </para>
            /// </value>
            public int SequenceNextId
            {
                get { return _sequenceNextId; }
                set
                {
                    // No range check, so negative or any other int value is stored as given.
                    _sequenceNextId = value;
                }
            }

             /// <summary>
            /// Gets or sets the deleteId value.
            /// </summary>
            /// <value>
            /// A reference type of <c>string</c> that represents the deleteId value
            /// of <c>T_Sequences</c>.<c>deleteId</c> column.
            /// <para>
            /// Here are some information related to the column: 
            /// A/N
            /// </para>
            /// </value>
            public string DeleteId
            {
                get { return _deleteId; }
                set
                {
                    // This setter stores any string, including null.
                    _deleteId = value;
                }
            }
            #endregion

            #region Private Fields
            private string _sequenceName = null;
            private int _sequenceNextId = 0; 
            private string _deleteId = null;
            #endregion
        }
}
