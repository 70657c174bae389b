/*
 * Property-only record of integer ids plus DescTarefa text; IDPAI and ORDEM are nullable and may
 * be null.
 */
namespace EntityLayer
{
    public class ViewPefilTaf
    {
        public int IDPERFILTAF {get;set;}

        public int IDPERFIL {get;set;}

        public int IDTAREFA {get;set;}

        public int IDTAREFASOP {get;set;}

        public int? IDPAI {get;set;}

        public string DescTarefa { get; set; }

        public int? ORDEM { get; set; }
    }
}
