/*
 * Runs one substitute-operator session end to end: prints opAuthReq, starts a session from two
 * command-line arguments, prints its fields, then stops it.
 */
using System;
using DaltaVan;

// esempio: avvio, lettura e chiusura sessione
Console.WriteLine("opAuthReq: " + OpAuth.opAuthReq);
OpAuth.startOpAuth(args[0], args[1]);
OpAuth answ = OpAuth.currAuth;
Console.WriteLine($"{answ.email} | {answ.CognomeNome} | remAuth {answ.remAuth} | scadAuth {answ.scadAuth}");
Console.WriteLine("isAuth: " + OpAuth.isAuth);
OpAuth.stopAuth();
Console.WriteLine("isAuth dopo stopAuth: " + OpAuth.isAuth);
