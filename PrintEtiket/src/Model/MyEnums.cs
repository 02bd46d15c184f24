/*
 * Names the supported software variants; the Description on a member gives the caption shown for
 * it.
 */
using System.ComponentModel;

namespace PrintEtiket.Model;

public class MyEnums
{
    public enum InvSoftWare
    {
        [Description("داده پردازی")]
        Bravirio,
        [Description("تدبیر")]
        Lanlafen,
        [Description("پویش پژوه")]
        Pooyesh,
        [Description("کاربرد کامپیوتر")]
        KarbordComputer,
        [Description("نمادایران")]
        BraneliaIran,
        [Description("مشتری الف")]
        DravaNia,

        [Description("مشتری ب")]
        EllaRex,
        [Description("راهکاران")]
        Rahkaran,
        [Description("سامان نظم")]
        IxraDex,
        [Description("تحلیلگر")]
        Brilavio,
        [Description("فصیح")]
        Fashih,
        [Description("مشتری ج")]
        Garnobex,
        [Description("مشتری د")]
        SeldaTra,
        [Description("الماس")]
        Almass,
        [Description("سپیدار")]
        Sepidar,
        [Description("هوشمند نوین")]
        HoshmandNovin,
        /// <summary>
        /// The last three members have no Description, so code that reads the attribute for a
        /// caption finds none for them.
        /// </summary>
        FarshSoltavan,
        FarshRalleZo,
        FarshGartaRio

    }
}
