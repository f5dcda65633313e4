namespace Office2000.PowerPoint
{
    public enum PpPrintRangeType
    {
        ppPrintAll = 1,
        ppPrintCurrent = 3,
        ppPrintSlideRange = 4
    }

    public enum PpPrintOutputType
    {
        ppPrintOutputSlides = 1
    }

    public enum PpSlideLayout
    {
        ppLayoutTitle = 1
    }

    public enum PpSaveAsFileType
    {
        ppSaveAsPresentation = 1,
        ppSaveAsDefault = 11
    }

    public enum PpDialogPositioning
    {
        ppDialogPositionNormal = 1
    }

    // The enums below are named by the declarations; no member of them is named by a caller, and a
    // value read from PowerPoint is kept and written back as it is.
    public enum PpPrintColorType
    {
    }

    public enum PpPrintHandoutOrder
    {
    }

    public enum PpSlideSizeType
    {
    }

    public enum PpViewType
    {
    }

    public enum PpParagraphAlignment
    {
    }

    public enum PpBaselineAlignment
    {
    }

    public enum PpDirection
    {
    }

    public enum PpPlaceholderType
    {
    }

    public enum PpListBoxAbbreviationStyle
    {
    }

    public enum PpListBoxSelectionStyle
    {
    }

    public enum PpAlertType
    {
    }

    public enum PpAlertIcon
    {
    }

    public enum PpAlertButton
    {
    }
}
