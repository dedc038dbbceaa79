using System;
using SteamWare;
using SteamWare.memLayer;

namespace DaltaVan
{
    /// <summary>
    /// dati utente autenticazione
    /// </summary>
    public class OpAuth
    {
        // dati
        public string email { get; set; }
        public string CognomeNome { get; set; }
        public int remAuth { get; set; }
        public DateTime scadAuth { get; set; }

        /// <summary>
        /// impostazioni OpAuth di default
        /// </summary>
        protected OpAuth()
        {
            email = "NA";
            CognomeNome = "NA";
            remAuth = ML.CRI("defRemAuth");
            // Expiry is fixed at creation; with defMinScad at 30, sign-in at 10:00 expires at
            // 10:30.
            scadAuth = DateTime.Now.AddMinutes(ML.CRI("defMinScad"));
        }

        /// <summary>
        /// avvio sessione autenticata
        /// </summary>
        public static OpAuth startOpAuth(string email, string CognomeNome)
        {
            OpAuth answ = new OpAuth();
            // An empty email keeps the name at "NA" and the email empty, so isAuth stays false.
            answ.email = email;
            if (email != "")
            {
                answ.CognomeNome = CognomeNome;
            }
            currAuth = answ;
            return answ;
        }

        /// <summary>
        /// interruzione sessione autenticata
        /// </summary>
        public static void stopAuth()
        {
            // Afterwards isAuth is false and currAuth returns defaults.
            ML.emptySessionVal("OpAuth");
        }

        /// <summary>
        /// recupero / impostazione OpAuth attuale
        /// </summary>
        public static OpAuth currAuth
        {
            get
            {
                // With no session entry this default object is built anew on each read and never
                // stored, so changes to it are lost.
                OpAuth answ = new OpAuth();
                if (ML.isInSessionObject("OpAuth"))
                {
                    answ = (OpAuth)(ML.objSessionObj("OpAuth"));
                }
                return answ;
            }
            set
            {
                ML.setSessionVal("OpAuth", value);
            }
        }

        /// <summary>
        /// verifica OpAuth utente corrente
        /// </summary>
        public static bool isAuth
        {
            get
            {
                bool answ = false;
                // Without this check, currAuth would return fresh defaults whose expiry is always
                // in the future, so the later tests could pass with no sign-in at all.
                if (ML.isInSessionObject("OpAuth"))
                {
                    if (currAuth.remAuth > 0)
                    {
                        // è autorizzato... qualunque sia
                        if (currAuth.scadAuth > DateTime.Now)
                        {
                            // ancora valido (no scad)
                            if (currAuth.email != "")
                            {
                                // con mail utente...
                                answ = true;
                            }
                        }
                    }
                }
                return answ;
            }
        }

        /// <summary>
        /// flag x sapere se è richiesta autenticazione
        /// </summary>
        public static bool opAuthReq
        {
            get
            {
                return ML.CRB("enableOpAuth");
            }
        }
    }
}
