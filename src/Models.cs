/*
 * Shared contract and enums for the DB layer. IRecSearch finds a record by its integer ID. The
 * enums list GMROI view options, order and purchase order kinds, sales history periods, and the
 * parts of a filter query.
 */
using MELDADEX.RMSPOP.Common;
using System;

namespace MELDADEX.RMSPOP.DB
{
    public interface IRecSearch<T>
    {
        T Search(int ID);
    }

    public enum GMROIViewOption
    {
        /// <summary>
        /// All is -1, so it sits outside the 0 to 9 range of the specific views.
        /// </summary>
        All = -1,
        OrderingGuidance = 0,
        SalesHistory = 1,
        SalesHistoryThisWeek = 2,
        SalesHistoryLastWeek = 3,
        SalesHistoryThisMonth = 4,
        SalesHistoryLastMonth = 5,
        SalesHistoryThisYear = 6,
        SalesHistoryLastYear = 7,
        OrderHistory = 8,
        KPIData = 9
    }

    public enum OrderType
    {
        /// <summary>
        /// Values start at 2, so the value 0 or 1 matches no member.
        /// </summary>
        WorkOrder = 2,
        Quote = 3,
        BackOrder = 4,
        Layaway = 5
    }

    public enum PurchOrderStatus
    {
        Open = 0,
        Partial = 1,
        Closed = 2
    }

    public enum PurchOrderType
    {
        Order = 0,
        OrderHQ = 1,
        TranIn = 2,
        TranOut = 3,
        TranInHQ = 4,
        TranOutHQ = 5
    }

    public enum SalesHistoryViewType
    {
        /// <summary>
        /// This numbering differs from the sales history members of GMROIViewOption, so casting
        /// between the two enums gives the wrong period.
        /// </summary>
        ThisWeek = 1,
        LastWeek = 2,
        ThisMonth = 3,
        LastMonth = 4,
        ThisYear = 5,
        LastYear = 6
    }

    public enum rrFilterComparisionOperator
    {
        Equals = 0,
        /// <summary>
        /// Members after Equals are numbered implicitly, from 1 up to Blank = 8, so inserting a
        /// member changes the values of every member after it.
        /// </summary>
        NotEquals,
        LessThan,
        LessThanOrEqualTo,
        GreaterThan,
        GreaterThanOrEqualTo,
        Like,
        Between,
        Blank
    }

    public enum rrFilterLogicOperator
    {
        AND = 0,
        OR,
        NOT
    }

    public enum rrFilterQueryType
    {
        None = 0,
        Filter,
        Select,
        Manual
    }

    public enum rrTableColumnType
    {
        Text = 0,
        Code,
        Integer,
        Decimal,
        Option,
        Boolean,
        Date,
        Time,
        DateTime,
        Double
    }
}
