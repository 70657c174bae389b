/*
 * Holds one PERFIL row: an int key, an optional IDEMPRESA and a DESCRICAO, with its PERFILTAF and
 * PREFCARGO rows as child collections.
 */
namespace EntityLayer
{
    using System;
    using System.Collections.Generic;
    
    public class PERFIL
    {
        /// <summary>
        /// Both collections start empty rather than null, so children can be added at once.
        /// </summary>
        public PERFIL()
        {
            this.PERFILTAF = new HashSet<PERFILTAF>();
            this.PREFCARGO = new HashSet<PREFCARGO>();
        }
    
        public int IDPERFIL { get; set; }
        public Nullable<int> IDEMPRESA { get; set; }
        public string DESCRICAO { get; set; }
    
        public virtual ICollection<PERFILTAF> PERFILTAF { get; set; }
        public virtual ICollection<PREFCARGO> PREFCARGO { get; set; }

    }
}
