-- CNAS库中客户端所需的表：允许使用本客户端的电脑MAC地址（格式如 00-1A-2B-3C-4D-5E）
CREATE TABLE IF NOT EXISTS cnas_client_mac (
    MacAddress VARCHAR(17) NOT NULL PRIMARY KEY
) DEFAULT CHARSET=utf8mb4;

-- 示例仪器YQ001（Config/SyncInstruments.json）上传到的CNAS表
CREATE TABLE IF NOT EXISTS instrument_result (
    SampleNo VARCHAR(50),
    Result DECIMAL(10,2),
    TestTime DATETIME
) DEFAULT CHARSET=utf8mb4;
