// The Common module's texts for the pages' scripts in the zh-CN culture, which EapTipHandler (001)
// adds to every page. No shipped script reads a text from it, so it holds none.
