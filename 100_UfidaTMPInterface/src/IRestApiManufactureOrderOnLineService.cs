/*
 * Contract the manufacture-order REST API back end uses to save an order and to look up an order
 * from a DTO.
 */
using Ufida.T.MP.DTO;
using Ufida.T.Process.DTO.MB;

namespace Ufida.T.MP.Interface
{
    public interface IRestApiManufactureOrderOnLineService
    {

        /// <summary>
        /// 生产订单后台REST API使用。网中和网关的服务端都调用这里的Save，关键在于参数dto是DTO还是EntityDTO
        /// </summary>
        BaseDetailsEntity Save(ManufactureOrderDTO dto);

        /// <summary>
        /// 服务端后台。网中和网关同一个方法名为Find，但是它们的参数和返回，网中都是EntityDTO，网关都是DTO。也就是说　返回值和参数都是网关使用DTO，网中使用EntityDTO
        /// </summary>
        ManufactureOrderDTO FindDTO(ManufactureOrderDTO dto);
    }
}
