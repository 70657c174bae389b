/*
 * PREFPROGRAMA is an Entity Framework entity. It holds dates, two nullable money values, a code
 * for the modality and foreign keys to ORGAOFEDERAL, PREFEITURA, PREFPROGRAMASIT and SETORPREF.
 * The constructor starts the PREFPROGRAMA2, PREFPROGRAMAANEXO and PREFPROGRAMAINT collections
 * empty. A second partial part of the class reads IDORGAOFED, IDPROGRAMASIT, MODALIDADE and the
 * PREFPROGRAMA2 rows to build display text.
 */
namespace EntityLayer
{
    using System;
    using System.Collections.Generic;

    public partial class PREFPROGRAMA
    {
        /// <summary>
        /// Gives the three collection navigations empty HashSets so that adding to them on a new
        /// instance does not throw.
        /// </summary>
        public PREFPROGRAMA()
        {
            this.PREFPROGRAMA2 = new HashSet<PREFPROGRAMA2>();
            this.PREFPROGRAMAANEXO = new HashSet<PREFPROGRAMAANEXO>();
            this.PREFPROGRAMAINT = new HashSet<PREFPROGRAMAINT>();
        }

        /// <summary>
        /// Key of the row. DescUltima matches PREFPROGRAMA2 rows on this value.
        /// </summary>
        public int IDPREFPROGRAMA { get; set; }
        public int CODPREFEITURA { get; set; }
        public string SITUACAO { get; set; }
        public string OPCAD { get; set; }
        public Nullable<System.DateTime> DTCADASTRO { get; set; }
        public string OBS { get; set; }
        public Nullable<System.DateTime> DTINI { get; set; }
        public Nullable<System.DateTime> DTFIM { get; set; }
        /// <summary>
        /// Both amounts are nullable decimals. A null value means no amount is recorded, which is
        /// not the same as 0.
        /// </summary>
        public Nullable<decimal> VALORREPASSE { get; set; }
        public Nullable<decimal> VALORCONTRA { get; set; }
        public string OBJETO { get; set; }
        public Nullable<int> IDSETORPREF { get; set; }
        /// <summary>
        /// A non-nullable int. NomeOrgao passes it straight to OrgaoFederalBo.getbyId, even when it
        /// is 0.
        /// </summary>
        public int IDORGAOFED { get; set; }
        /// <summary>
        /// Despite the ID prefix, this is a string key. DescSit passes it to ProgramaSitBo.getbyId.
        /// </summary>
        public string IDPROGRAMASIT { get; set; }
        /// <summary>
        /// DescModal turns the codes "CV" and "CT" into text. Any other value yields an empty
        /// string.
        /// </summary>
        public string MODALIDADE { get; set; }
        public string NUMEMENDA { get; set; }
        public Nullable<int> ANO { get; set; }
        public string PARLAMENTAR { get; set; }
        public string DOCPENDENTE { get; set; }
        public string NUMCONVENIO { get; set; }
        public string TIPO { get; set; }
        public Nullable<System.DateTime> DTSITUACAO { get; set; }
        public string NUMCTREPASSE { get; set; }

        public virtual ORGAOFEDERAL ORGAOFEDERAL { get; set; }
        public virtual PREFEITURA PREFEITURA { get; set; }
        /// <summary>
        /// DescUltima does not read this navigation. It queries the same rows through a new
        /// context.
        /// </summary>
        public virtual ICollection<PREFPROGRAMA2> PREFPROGRAMA2 { get; set; }
        public virtual PREFPROGRAMASIT PREFPROGRAMASIT { get; set; }
        public virtual ICollection<PREFPROGRAMAANEXO> PREFPROGRAMAANEXO { get; set; }
        public virtual SETORPREF SETORPREF { get; set; }
        public virtual ICollection<PREFPROGRAMAINT> PREFPROGRAMAINT { get; set; }
    }
}
