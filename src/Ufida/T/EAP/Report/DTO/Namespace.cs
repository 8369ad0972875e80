// The namespace that 100's IManufactureOrder (and 073's, 109's files) import and of which
// 100 uses no type: declared so that the using directives bind.
namespace Ufida.T.EAP.Report.DTO
{
}
