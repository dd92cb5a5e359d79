/*
 * Defines the categories an event can be logged under and the contract a logger meets. A logger
 * takes a single message or a list of messages, each under one category.
 */
using System;
using System.Collections.Generic;

namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Logging
{
    public enum LoggingCategory : int
    {
        PenDrive = 0,
        Egzamin = 1,
        OkienkoWindows = 2,
        KoniecEgzaminu = 3,
        StartEgzaminu = 4,
        KopiaZapasowa = 5,
        Aplikacja = 6,
        KomunikacjaSieciowa = 7,
        System = 8,
        Klawisze = 9
    }

    public interface ILogging
    {
        void WriteEvent(LoggingCategory category, String message);
        void WriteEvent(LoggingCategory category, List<String> messages);
        /// <summary>
        /// Settable flag carried by every logger.
        /// </summary>
        bool IsGlobal { get; set; }
    }
}
